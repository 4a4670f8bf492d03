/*
 * Checks start-up work on a fresh copy of the shipped version-1 database. ConverterForm's
 * non-public UpdateDatabase must raise it to version 2 with 23 rules. A repeated version-2 upgrade
 * must throw and leave the version and rule count unchanged. Settings written by
 * Database.UpdateSettings must come back through GetSettings with every field intact. Each test
 * first calls TestDatabase.Create, which repoints Database.fileName to a new file.
 */
using Converter.FrameworkProgram;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Converter.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartUpgradesTheShippedDatabaseToVersion2()
        {
            TestDatabase.Create();
            Assert.Equal(1, Database.GetDatabaseVersionNumber());

            using (var form = new ConverterForm())
            {
                // UpdateDatabase is private to the form, so it is fetched by reflection and given
                // the current version number. The test expects it to return false.
                MethodInfo updateDatabase = typeof(ConverterForm).GetMethod("UpdateDatabase", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.False((bool)updateDatabase.Invoke(form, new object[] { Database.GetDatabaseVersionNumber() }));
            }

            Assert.Equal(2, Database.GetDatabaseVersionNumber());
            var conditions = Database.GetConditions();
            // The upgrade leaves 23 rules. The last one is compared field by field: column name,
            // operation, transaction type, value and ledger account.
            Assert.Equal(23, conditions.Count);
            Assert.Equal(new[] { "Közlemény", "t", "j", "kamat", "9748" },
                new[] { conditions.Last().OszlopMegnevezese, conditions.Last().Muvelet, conditions.Last().TranzakcioTipusa, conditions.Last().FeltetelErtek, conditions.Last().FokonyviSzam });
        }

        [Fact]
        public void SecondUpgradeFailsAndRollsBackLeavingTheRulesAsTheyWere()
        {
            TestDatabase.Create();
            Database.UpdateDatabaseToVersion2();

            // The second upgrade must throw. The checks below show the failure changes neither the
            // version nor the rule count.
            Assert.ThrowsAny<Exception>(() => Database.UpdateDatabaseToVersion2());

            Assert.Equal(2, Database.GetDatabaseVersionNumber());
            Assert.Equal(23, Database.GetConditions().Count);
        }

        [Fact]
        public void SavedSettingsAreReadBackByTheNextStart()
        {
            TestDatabase.Create();
            var saved = new GlobalSettings()
            {
                AccountingSoftwareType = AccountingSoftwareType.WUJEGYKE,
                Drive = "D:",
                IsCheckUpdate = true,
                CodesForInternetCustomers = "00042",
                XmlAddedWithCustomerCode = true,
                DefaultInterest = 8.5m
            };

            // This is a round trip: the saved object is written, then a new GlobalSettings is
            // filled from what the database returns. Each assertion shows that field survived
            // storage.
            Database.UpdateSettings(saved);
            var read = new GlobalSettings();
            read.UpdateSettings(Database.GetSettings());

            Assert.Equal(AccountingSoftwareType.WUJEGYKE, read.AccountingSoftwareType);
            Assert.Equal("D:", read.Drive);
            Assert.True(read.IsCheckUpdate);
            Assert.Equal("00042", read.CodesForInternetCustomers);
            Assert.True(read.XmlAddedWithCustomerCode);
            Assert.Equal(8.5m, read.DefaultInterest);
        }
    }
}

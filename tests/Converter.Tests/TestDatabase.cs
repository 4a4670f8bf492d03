/*
 * Creates the throwaway files every test builds on: a database made from the shipped script, and
 * empty work folders, each under a new GUID in the temp folder. Create sets Database.fileName and
 * Program.globalSettings, which are shared statics. The assembly attribute therefore runs tests
 * one at a time, so each test uses the database and settings it just created.
 */
using Converter;
using Converter.FrameworkProgram;
using Mono.Data.Sqlite;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Converter.Tests
{
    /// <summary>
    /// A fresh work folder database made from the shipped schema (version 1), which
    /// Database.fileName then points at; the program's settings are loaded from it.
    /// </summary>
    public static class TestDatabase
    {
        public static string Create()
        {
            string file = Path.Combine(Path.GetTempPath(), "KonverterDb_" + Guid.NewGuid().ToString("N") + ".sdf");
            using (var connection = new SqliteConnection("Data Source=" + file + ";Version=3"))
            {
                connection.Open();
                // The whole KonverterDb.sql from the test output folder runs as one command,
                // giving the version-1 schema.
                using (var command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KonverterDb.sql")), connection))
                {
                    command.ExecuteNonQuery();
                }
            }
            // The file name must be set before GetSettings, which reads the settings from the file
            // just created.
            Database.fileName = file;
            Program.globalSettings = new GlobalSettings();
            Program.globalSettings.UpdateSettings(Database.GetSettings());
            return file;
        }

        public static string CreateFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "konverter_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}

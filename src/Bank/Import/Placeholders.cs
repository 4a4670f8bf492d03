using Converter.FrameworkProgram;
using System;
using System.Data;

namespace Converter.Bank.Import
{
    public class KHXlsImport : BankImport
    {
        public KHXlsImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class CibXlsImport : BankImport
    {
        public CibXlsImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class OtpCsvImport : BankImport
    {
        public OtpCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class OtpXlsImport : BankImport
    {
        public OtpXlsImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class Erste1CsvImport : BankImport
    {
        public Erste1CsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class Erste2CsvImport : BankImport
    {
        public Erste2CsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class KHElectraCsvImport : BankImport
    {
        public KHElectraCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class BudapestBankCsvImport : BankImport
    {
        public BudapestBankCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class OtpDirektXmlmport : BankImport
    {
        public OtpDirektXmlmport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class GranitBankXmlImport : BankImport
    {
        public GranitBankXmlImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }

    public class KinizsiBankCsvImport : BankImport
    {
        public KinizsiBankCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            throw new NotImplementedException();
        }
    }
}

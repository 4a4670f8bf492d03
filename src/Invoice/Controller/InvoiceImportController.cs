using Converter.FrameworkProgram;
using Converter.Invoice.Import;
using Converter.Invoice.View;
using Converter.Properties;
using Converter.Resources;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace Converter.Invoice.Controller
{
    /// <summary>
    /// The shared part of the invoice import controllers: runs the importer of the file type,
    /// fills the import parameter and assigns customer codes to the rows that have none.
    /// </summary>
    public abstract class InvoiceImportController
    {
        protected InvoiceImportController(InvoiceImportUserControl userControl, string fileFilter)
        {
            FileFilter = fileFilter;
        }

        public string FileFilter { get; }

        public InvoiceImportParameter ImportParameter { get; private set; }

        /// <summary>
        /// The importer of the controller's file type; Program.isFree is its free mode.
        /// </summary>
        protected abstract InvoiceImport CreateImport(string fileName);

        /// <summary>
        /// Reads the invoices of the date range and the customers of the company folder into a new
        /// import parameter.
        /// </summary>
        public void Import(string fileName, DateTime startDate, DateTime endDate, string companyFolder)
        {
            InvoiceImport import = CreateImport(fileName);
            InvoiceImportParameter importParameter = new InvoiceImportParameter();
            importParameter.ImportDataTable = import.Import(startDate, endDate);
            importParameter.MethodOfPayments = import.GetMethodOfPayment();
            importParameter.Customers = GetCustomers(companyFolder);
            importParameter.CompanyFolder = companyFolder;
            importParameter.CompanyNumber = new DirectoryInfo(companyFolder).Name;
            importParameter.AnalyticsNumber = Program.ALAPERTELMEZETT_ANALITIKA_KEZDO_SORSZAM;
            importParameter.CustomerCode = Program.globalSettings.CodesForInternetCustomers;
            importParameter.IsFillAutomaticalWithInternetCustomerCode = Settings.Default.InternetesVevokodHasznalata;
            ImportParameter = importParameter;
        }

        private static DataTable GetCustomers(string companyFolder)
        {
            switch (Program.globalSettings.AccountingSoftwareType)
            {
                case AccountingSoftwareType.WUJEGYKE:
                    return Dbf.GetCustomersFromWujegyke(companyFolder);
                case AccountingSoftwareType.UJEGYSZ:
                    return Dbf.GetCustomersFromUjegysz(companyFolder);
                default:
                    return Dbf.GetCustomersFromUjegyke(companyFolder);
            }
        }

        /// <summary>
        /// Gives a customer code to every posted row that has none: with the internet customers'
        /// option on, rows without a tax number take the internet customers' code; for each other
        /// company name VevokodBeallitasaForm offers the next free code or a recorded customer's.
        /// Returns false when the user stops the assignment.
        /// </summary>
        public bool AssignCustomerCodes()
        {
            DataTable invoices = ImportParameter.ImportDataTable;
            DataTable customers = ImportParameter.Customers;

            if (ImportParameter.IsFillAutomaticalWithInternetCustomerCode)
            {
                foreach (DataRow row in invoices.Select("Vevokod='' AND Adoszam='' AND NemKerulFeladasba = false"))
                {
                    row[GlobalStrings.CUSTOMER_CODE_COLUMN_NAME] = Program.globalSettings.CodesForInternetCustomers;
                }
            }

            decimal nextCode = customers.Rows.Cast<DataRow>()
                .Select(r => r[GlobalStrings.VSZ_COLUMN_NAME].ToString().Trim())
                .Where(code => code != Program.globalSettings.CodesForInternetCustomers)
                .Select(code => decimal.TryParse(code, out decimal number) ? number : 0)
                .DefaultIfEmpty(0).Max() + 1;

            var companyNames = invoices.Select("Vevokod='' AND NemKerulFeladasba = false")
                .Select(r => r[GlobalStrings.COMPANY_NAME_COLUMN_NAME].ToString()).Distinct().ToList();
            foreach (string companyName in companyNames)
            {
                using (VevokodBeallitasaForm form = new VevokodBeallitasaForm(invoices, customers, companyName, Seged.FeltoltBalrolVevokodNullakkalOtHosszusagura(nextCode)))
                {
                    form.ShowDialog();
                    if (form.AtvetelMegszakitva)
                    {
                        return false;
                    }
                    if (form.UjVevokodKepzese)
                    {
                        nextCode++;
                    }
                }
            }
            return true;
        }
    }

    public class SzamlazzHuImportController : InvoiceImportController
    {
        public SzamlazzHuImportController(InvoiceImportUserControl userControl, string fileFilter) : base(userControl, fileFilter) { }

        protected override InvoiceImport CreateImport(string fileName)
        {
            return new SzamlazzHuCsvImport(fileName, Program.isFree);
        }
    }

    public class NavXmlImportController : InvoiceImportController
    {
        public NavXmlImportController(InvoiceImportUserControl userControl, string fileFilter) : base(userControl, fileFilter) { }

        protected override InvoiceImport CreateImport(string fileName)
        {
            return new NavXmlImport(fileName, Program.isFree);
        }
    }

    public class NavOnlineInvoiceImportController : InvoiceImportController
    {
        public NavOnlineInvoiceImportController(InvoiceImportUserControl userControl, string fileFilter) : base(userControl, fileFilter) { }

        protected override InvoiceImport CreateImport(string fileName)
        {
            return new NavOnlineInvoiceImport(fileName, Program.isFree);
        }
    }
}

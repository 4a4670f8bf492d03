/*
 * Turns the rows of an import table into in-memory record lists and then writes those lists out as
 * DBF files, choosing record types and writers by the configured accounting software type.
 * FeladasiFajlokTartalmanakGeneralasa walks the rows once. For each row not marked IsNotImport it
 * builds a customer record, a Felkisz record, Felnf headers and Felnt entries that all share one
 * running analytics number. The lists, the journal counters and the settings all live on the
 * single InvoiceImportParameter given to the constructor. The Create*DbfFile methods then write
 * from those lists, so they only see what a generation pass left there, and an empty list writes
 * no file.
 */
using Converter.FrameworkProgram.ImportStructure;

namespace Converter.Invoice
{
    public class ImportFileGenerator
    {
        /// <summary>
        /// Shared with the caller: this class appends to its GeneraltFeladas lists and advances its
        /// CustomerJournalNumber and CashOnHandJournalNumber, so those changes stay visible on the
        /// object after generation.
        /// </summary>
        InvoiceImportParameter importParameter;
        /// <summary>
        /// Working copy of importParameter.AnalyticsNumber for the current pass; it is advanced
        /// only here and never written back, so importParameter.AnalyticsNumber still holds the
        /// starting value afterwards.
        /// </summary>
        decimal analyticsNumber;

        public ImportFileGenerator(InvoiceImportParameter importParameter)
        {
            this.importParameter = importParameter;
        }

        /// <summary>
        /// Example: with AnalyticsNumber 100 and rows imported, excluded, imported, the two
        /// imported rows get 100 and 101 and the field ends at 102. The journal counters live on
        /// importParameter instead, so a second call continues from where the first left them while
        /// analyticsNumber restarts from AnalyticsNumber.
        /// </summary>
        public void FeladasiFajlokTartalmanakGeneralasa()
        {
            // UritListak is called before any record is appended, and the Create methods later
            // write whatever these lists hold.
            importParameter.GeneraltFeladas.UritListak();
            analyticsNumber = importParameter.AnalyticsNumber;

            foreach (System.Data.DataRow row in importParameter.ImportDataTable.Rows)
            {
                // IsNotImport marks a row the user excluded. Excluded rows use no
                // analytics number.
                InvoiceImportDataTableRow konyvelendoSor = new InvoiceImportDataTableRow(row);
                // The four builders run in this order and all see the same analyticsNumber, which
                // is incremented only after all four. A row's Felkisz Szamla and its Felnf
                // KonyvelesiSzamlaSorszam therefore carry the same value.
                if (!konyvelendoSor.IsNotImport)
                {
                    GenerateFelvevoDbfContent(konyvelendoSor);
                    GenerateFelkiszDbfContent(konyvelendoSor);
                    GenerateFelnfDbfContent(konyvelendoSor);
                    GenerateFelntDbfContent(konyvelendoSor);
                    analyticsNumber++;
                }
            }
        }

        private void GenerateFelvevoDbfContent(InvoiceImportDataTableRow konyvelendoSor)
        {
            // When the internet-customer option is on and the row's CustomerCode equals
            // CodesForInternetCustomers, no customer record is produced, though the row still gets
            // its Felkisz, Felnf and Felnt content; with the option off the codes are not
            // compared.
            if (importParameter.IsFillAutomaticalWithInternetCustomerCode && Program.globalSettings.CodesForInternetCustomers == konyvelendoSor.CustomerCode)
            {
                return;
            }

            if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYKE)
            {
                var felvevo = new Felvevo(konyvelendoSor);
                // Removing any entry with the same Vsz before adding keeps at most one record per
                // Vsz, and the later row wins: two rows yielding the same Vsz leave only the
                // record built from the second.
                importParameter.GeneraltFeladas.FelvevoLista.RemoveAll(x => x.Vsz == felvevo.Vsz);
                importParameter.GeneraltFeladas.FelvevoLista.Add(felvevo);
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.WUJEGYKE)
            {
                var felvevo = new WFelvevo(konyvelendoSor);
                importParameter.GeneraltFeladas.WFelvevoLista.RemoveAll(x => x.Vsz == felvevo.Vsz);
                importParameter.GeneraltFeladas.WFelvevoLista.Add(felvevo);
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYSZ)
            {
                // UJEGYSZ records go into the same FelvevoLista as UJEGYKE; any other software
                // type adds nothing here.
                var felvevo = new UjegyszFelvevo(konyvelendoSor);
                importParameter.GeneraltFeladas.FelvevoLista.RemoveAll(x => x.Vsz == felvevo.Vsz);
                importParameter.GeneraltFeladas.FelvevoLista.Add(felvevo);
            }
        }

        /// <summary>
        /// Writes the customer list for the current software type into
        /// importParameter.CompanyFolder and skips the call when the list is empty; UJEGYSZ uses
        /// its own writer on the shared FelvevoLista.
        /// </summary>
        public void CreateFelvevoDbfFile()
        {
            if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYKE)
            {
                if (importParameter.GeneraltFeladas.FelvevoLista.Count != 0)
                {
                    Dbf.CreateUjegykeFelvevoDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelvevoLista);
                }
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.WUJEGYKE)
            {
                if (importParameter.GeneraltFeladas.WFelvevoLista.Count != 0)
                {
                    Dbf.CreateWujegykeFelvevoDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.WFelvevoLista);
                }
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYSZ)
            {
                if (importParameter.GeneraltFeladas.FelvevoLista.Count != 0)
                {
                    Dbf.CreateUjegyszFelvevoDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelvevoLista);
                }
            }
        }

        /// <summary>
        /// All three software types write the same FelkiszLista, each with its own writer.
        /// </summary>
        public void CreateFelkiszDbfFile()
        {
            if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYKE)
            {
                if (importParameter.GeneraltFeladas.FelkiszLista.Count != 0)
                {
                    Dbf.CreateUjegykeFelkiszDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelkiszLista);
                }
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.WUJEGYKE)
            {
                if (importParameter.GeneraltFeladas.FelkiszLista.Count != 0)
                {
                    Dbf.CreateWujegykeFelkiszDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelkiszLista);
                }
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYSZ)
            {
                if (importParameter.GeneraltFeladas.FelkiszLista.Count != 0)
                {
                    Dbf.CreateUjegyszFelkiszDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelkiszLista);
                }
            }
        }

        /// <summary>
        /// Only UJEGYKE and WUJEGYKE write header files, which matches GenerateFelnfDbfContent
        /// building headers only for those two types; for UJEGYSZ nothing is written.
        /// </summary>
        public void CreateFelnfDbfFile()
        {
            if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYKE)
            {
                if (importParameter.GeneraltFeladas.FelnfLista.Count != 0)
                {
                    Dbf.CreateUjegykeFelnfDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelnfLista);
                }
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.WUJEGYKE)
            {
                if (importParameter.GeneraltFeladas.WFelnfLista.Count != 0)
                {
                    Dbf.CreateWujegykeFelnfDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.WFelnfLista);
                }
            }
        }

        /// <summary>
        /// FelntLista is written only for UJEGYKE and WUJEGYKE, while GenerateFelntDbfContent runs
        /// for every imported row whatever the software type.
        /// </summary>
        public void CreateFelntDbfFile()
        {
            if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYKE)
            {
                if (importParameter.GeneraltFeladas.FelntLista.Count != 0)
                {
                    Dbf.CreateUjegykeFelntDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelntLista);
                }
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.WUJEGYKE)
            {
                if (importParameter.GeneraltFeladas.FelntLista.Count != 0)
                {
                    Dbf.CreateWujegykeFelntDbf(importParameter.CompanyFolder, importParameter.GeneraltFeladas.FelntLista);
                }
            }
        }

        private void GenerateFelkiszDbfContent(InvoiceImportDataTableRow konyvelendoSor)
        {
            // Szamla takes the current analyticsNumber as text, so 100 becomes "100". Fizmod is
            // the payment code mapped from the row's MethodOfPayment, which the row sets to an
            // empty string when the column is null.
            var felkisz = new Felkisz(konyvelendoSor, importParameter.IsCashAccounting)
            {
                Szamla = analyticsNumber + "",
                Kamatszaz = Program.globalSettings.DefaultInterest,
                Fizmod = importParameter.GetPaymentCode(konyvelendoSor.MethodOfPayment)
            };

            importParameter.GeneraltFeladas.FelkiszLista.Add(felkisz);
        }

        private void GenerateFelnfDbfContent(InvoiceImportDataTableRow konyvelendoSor)
        {
            if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.UJEGYKE)
            {
                GeneralUjegykeFelnfDbfTartalom(konyvelendoSor);
            }
            else if (Program.globalSettings.AccountingSoftwareType == FrameworkProgram.AccountingSoftwareType.WUJEGYKE)
            {
                GeneralWujegykeFelnfDbfTartalom(konyvelendoSor);
            }
        }

        private void GeneralUjegykeFelnfDbfTartalom(InvoiceImportDataTableRow konyvelendoSor)
        {
            // The customer journal counter is advanced before use, so the stored value is the last
            // number handed out. With CustomerJournalNumber 41 the header gets Sorszam "42", and
            // the counter stays at 42 for the next row.
            importParameter.CustomerJournalNumber += 1;

            var felnf = new Felnf(konyvelendoSor)
            {
                Naplo = importParameter.AccountingConstants.CustomerJournal,
                Sorszam = importParameter.CustomerJournalNumber + "",
                KonyvelesiSzamlaSorszam = analyticsNumber + ""
            };

            importParameter.GeneraltFeladas.FelnfLista.Add(felnf);

            // A second header goes to the cash journal only when that option is on, the gross
            // total is non-zero and the invoice's payment method is mapped to payment code "4".
            if (importParameter.IsImportToCashJournal
                && konyvelendoSor.GrossTotal != 0
                && importParameter.GetPaymentCode(konyvelendoSor.MethodOfPayment) == Resources.GlobalStrings.CASH_PAYMENT_CODE)
            {
                // The cash journal keeps its own counter, so a cash invoice takes one number from
                // each journal; both headers share the row's analyticsNumber as
                // KonyvelesiSzamlaSorszam.
                importParameter.CashOnHandJournalNumber += 1;

                var felnfPenztar = new Felnf(konyvelendoSor)
                {
                    Naplo = importParameter.AccountingConstants.CashOnHandJournal,
                    Sorszam = importParameter.CashOnHandJournalNumber + "",
                    KonyvelesiSzamlaSorszam = analyticsNumber + ""
                };

                importParameter.GeneraltFeladas.FelnfLista.Add(felnfPenztar);
            }
        }

        /// <summary>
        /// Same steps as the UJEGYKE variant but with WFelnf records added to WFelnfLista; the two
        /// journal counters are shared, so the numbering works the same way.
        /// </summary>
        private void GeneralWujegykeFelnfDbfTartalom(InvoiceImportDataTableRow konyvelendoSor)
        {
            importParameter.CustomerJournalNumber += 1;

            var felnf = new WFelnf(konyvelendoSor)
            {
                Naplo = importParameter.AccountingConstants.CustomerJournal,
                Sorszam = importParameter.CustomerJournalNumber + "",
                KonyvelesiSzamlaSorszam = analyticsNumber + ""
            };

            importParameter.GeneraltFeladas.WFelnfLista.Add(felnf);

            // Same three-part condition as the UJEGYKE variant: a zero GrossTotal or a payment
            // code other than the cash code adds no cash journal header, even with the option on.
            if (importParameter.IsImportToCashJournal
                && konyvelendoSor.GrossTotal != 0
                && importParameter.GetPaymentCode(konyvelendoSor.MethodOfPayment) == Resources.GlobalStrings.CASH_PAYMENT_CODE)
            {
                importParameter.CashOnHandJournalNumber += 1;

                var felnfPenztar = new WFelnf(konyvelendoSor)
                {
                    Naplo = importParameter.AccountingConstants.CashOnHandJournal,
                    Sorszam = importParameter.CashOnHandJournalNumber + "",
                    KonyvelesiSzamlaSorszam = analyticsNumber + ""
                };

                importParameter.GeneraltFeladas.WFelnfLista.Add(felnfPenztar);
            }
        }

        private void GenerateFelntDbfContent(InvoiceImportDataTableRow konyvelendoSor)
        {
            // Felnt entries come from AccountingEntryGenerator, which receives the row and the
            // whole importParameter rather than a list, so any records it adds go through that
            // shared object.
            var accountingEntryGenerator = new Import.AccountingEntryGenerator(konyvelendoSor, importParameter);
            accountingEntryGenerator.GenerateAccountingEntry();
        }
    }
}

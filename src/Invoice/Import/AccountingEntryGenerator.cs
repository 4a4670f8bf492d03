/*
 * Turns one imported invoice row into Felnt posting lines and appends them to the shared
 * importParameter.GeneraltFeladas.FelntLista. GenerateAccountingEntry is the only public entry
 * point. It first decides whether the invoice counts as cash, then posts the customer's gross line
 * and the revenue and VAT lines, using one of two revenue layouts. After that it posts rounding
 * lines and, for cash invoices with a nonzero total, a balancing pair on the cash-on-hand journal.
 * The class keeps only the row and parameter it was given and reads the journal numbers without
 * changing them, so calling it again for the same row appends the same lines a second time.
 */
using Converter.FrameworkProgram.ImportStructure;
using Converter.Invoice.Import;
using System;

namespace Converter.Invoice.Import
{
    public class AccountingEntryGenerator
    {
        /// <summary>
        /// Both references are set once by the constructor and read by every posting method;
        /// nothing in this class reassigns them.
        /// </summary>
        private InvoiceImportParameter importParameter;
        private InvoiceImportDataTableRow importRow;

        /// <summary>
        /// No argument is checked here; a null row or parameter only fails later, when
        /// GenerateAccountingEntry first dereferences it.
        /// </summary>
        public AccountingEntryGenerator(InvoiceImportDataTableRow importRow, InvoiceImportParameter importParameter)
        {
            this.importParameter = importParameter;
            this.importRow = importRow;
        }

        /// <summary>
        /// Lines are appended in a fixed order: customer gross line, revenue and VAT lines,
        /// rounding lines, then the cash-on-hand pair. Nothing is cleared beforehand, so earlier
        /// entries in FelntLista stay in front of these.
        /// </summary>
        public void GenerateAccountingEntry()
        {
            // Used when cash-journal import is off or the row's payment method is not in the map. In
            // that case "4" is never reached, so no cash-desk postings are made.
            string methodOfPayment = Resources.GlobalStrings.TRANSFER_PAYMENT_CODE; //Alapból utalásban történt a fizetés.
            bool isCashInvoice = false;

            // Only with cash-journal import switched on is the row's own payment method mapped to
            // a code; otherwise the transfer default above stands.
            if (this.importParameter.IsImportToCashJournal)
            {
                methodOfPayment = importParameter.GetPaymentCode(importRow.MethodOfPayment);
            }

            // This is an ordinal string comparison, so only an exact match with CASH_PAYMENT_CODE
            // marks the invoice as cash. The flag then drives the customer amount, the extra
            // rounding line and the cash-on-hand pair.
            if (methodOfPayment == Resources.GlobalStrings.CASH_PAYMENT_CODE) //A fizetés készpénzben történt.
            {
                isCashInvoice = true;
            }

            // The customer line is always posted first, for cash and non-cash invoices alike.
            CreateCustomerAccountingEntryOnCustomerJournal(isCashInvoice);
            // Exactly one revenue layout runs. The VAT layout uses per-rate ledger accounts and
            // Gyujto values. The other uses one revenue account chosen by payment code and one
            // shared VAT account.
            if (this.importParameter.IsRevenueBrokenDownByVAT)
            {
                RevenueBrokenDownByVAT();
            }
            else
            {
                this.RevenueBrokenDownByMethodOfPayments();
            }

            // A cash invoice can get two rounding lines here: one for the cash rounding of the
            // gross total and one for the row's own RoundingAmount.
            CreateRoundingAccountingEntry(isCashInvoice);
            // A cash invoice whose gross total is zero gets no cash-on-hand lines. Its rounding
            // lines are still posted above.
            if (isCashInvoice && importRow.GrossTotal != 0)
            {
                CreateCashOnHandAccountingEntryOnCashOnHandJournal();
                CreateCustomerAccountingEntryOnCashOnHandJournal();
            }
        }

        /// <summary>
        /// Posts the full gross amount to the customer ledger account on the customer journal, on
        /// the T side. For cash invoices the amount includes the Seged.KerekitesKiszamitasa result,
        /// and that same result is posted as a rounding line. For example, with GrossTotal 1002 and
        /// a helper result of -2, Ossz is 1000.
        /// </summary>
        private void CreateCustomerAccountingEntryOnCustomerJournal(bool isCashAccountingEntry)
        {
            decimal grossTotal = importRow.GrossTotal;
            if (isCashAccountingEntry)
            {
                // Here the helper gets the signed gross total, while the cash-on-hand methods pass
                // the absolute value; a negative total also keeps its sign in Ossz.
                grossTotal = grossTotal + Seged.KerekitesKiszamitasa(grossTotal);
            }

            Felnt customerAccountingEntry = new Felnt()
            {
                Naplo      = importParameter.AccountingConstants.CustomerJournal,
                Sorszam    = importParameter.CustomerJournalNumber.ToString(),
                TK         = "T",
                Fokszam    = importParameter.AccountingConstants.CustomerLedgerAccount,
                Ossz       = grossTotal,
                Alapafa    = "",
                Afagykod   = "",
                Afakod     = "",
                Gyujto     = ""
            };

            importParameter.GeneraltFeladas.FelntLista.Add(customerAccountingEntry);
        }

        /// <summary>
        /// Each rate block is checked on its own, so a row with several matching rates gets a
        /// revenue and VAT pair for each of them. The 0% rate gets a revenue line only, with no VAT
        /// line. A row whose rate fields match none of the constants gets no revenue lines at all.
        /// </summary>
        private void RevenueBrokenDownByVAT()
        {
            // The row's rate field must equal the rate constant exactly. If it does not, the block
            // is skipped even when the row carries a nonzero net price for that rate.
            if (importRow.Pct27VatRate == Resources.GlobalStrings.PCT_27_VAT_RATE)
            {
                // The Gyujto_27 value passed here goes into the Gyujto field of both the revenue
                // line and the VAT line, which links the two.
                CreatePct27RevenueAccountingEntry(importParameter.AccountingConstants.Pct27RevenueLedgerAccount, importParameter.AccountingConstants.Gyujto_27);
                CreatePct27VatAccountingEntry(importParameter.AccountingConstants.Pct27VatLedgerAccount, importParameter.AccountingConstants.Gyujto_27);
            }

            if (importRow.Pct18VatRate == Resources.GlobalStrings.PCT_18_VAT_RATE)
            {
                CreatePct18RevenueAccountingEntry(importParameter.AccountingConstants.Pct18RevenueLedgerAccount, importParameter.AccountingConstants.Gyujto_18);
                CreatePct18VatAccountingEntry(importParameter.AccountingConstants.Pct18VatLedgerAccount, importParameter.AccountingConstants.Gyujto_18);
            }

            if (importRow.Pct5VatRate == Resources.GlobalStrings.PCT_5_VAT_RATE)
            {
                this.CreatePct5RevenueAccountingEntry(importParameter.AccountingConstants.Pct5RevenueLedgerAccount, importParameter.AccountingConstants.Gyujto_5);
                this.CreatePct5VatAccountingEntry(importParameter.AccountingConstants.Pct5VatLedgerAccount, importParameter.AccountingConstants.Gyujto_5);
            }


            if (importRow.Pct0VatRate == Resources.GlobalStrings.PCT_0_VAT_RATE)
            {
                this.CreatePct0RevenueAccountingEntry(importParameter.AccountingConstants.Pct0RevenueLedgerAccount, importParameter.AccountingConstants.Gyujto_0);
            }

        }

        /// <summary>
        /// Every rate's revenue line shares the one account picked from the payment code, and every
        /// VAT line shares one VAT account. No Gyujto is passed, so these lines take the default
        /// empty Gyujto.
        /// </summary>
        private void RevenueBrokenDownByMethodOfPayments()
        {
            string revenueLedgerAccount = "";
            // In this layout a single VatLedgerAccount is used for all rates, unlike the per-rate
            // VAT accounts of RevenueBrokenDownByVAT.
            string vatLedgerAccount = importParameter.AccountingConstants.VatLedgerAccount;

            // This lookup has no guard on IsImportToCashJournal. A payment method that is not in the
            // map counts as transfer ("2"), as in FELKISZ. A mapped value outside the cases leaves
            // the revenue account as an empty string.
            switch (importParameter.GetPaymentCode(importRow.MethodOfPayment))
            {
                case Resources.GlobalStrings.BILLS_FOR_COLLECTION_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.BillsForCollectionRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.TRANSFER_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.TransferRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.CHEQUE_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.ChequeRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.CASH_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.CashRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.CASH_ON_DELIVERY_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.CashOnDeliveryRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.CREDIT_CARD_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.CreditCardRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.COMPENSATION_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.CompensationRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.OTHER_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.OtherRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.BANK_CARD_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.BankCardRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.DEFERRED_CASH_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.DeferredCashPaymentRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.PAYPAL_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.PayPalRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.SZEP_CARD_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.SzepCardRevenueLedgerAccount;
                    break;
                case Resources.GlobalStrings.VOUCHER_PAYMENT_CODE:
                    revenueLedgerAccount = importParameter.AccountingConstants.VoucherRevenueLedgerAccount;
                    break;
            }

            // These rate gates are the same exact-match checks as in RevenueBrokenDownByVAT; only
            // the ledger accounts and Gyujto differ.
            if (importRow.Pct27VatRate == Resources.GlobalStrings.PCT_27_VAT_RATE)
            {
                CreatePct27RevenueAccountingEntry(revenueLedgerAccount);
                CreatePct27VatAccountingEntry(vatLedgerAccount);
            }

            if (importRow.Pct18VatRate == Resources.GlobalStrings.PCT_18_VAT_RATE)
            {
                CreatePct18RevenueAccountingEntry(revenueLedgerAccount);
                CreatePct18VatAccountingEntry(vatLedgerAccount);
            }

            if (importRow.Pct5VatRate == Resources.GlobalStrings.PCT_5_VAT_RATE)
            {
                CreatePct5RevenueAccountingEntry(revenueLedgerAccount);
                CreatePct5VatAccountingEntry(vatLedgerAccount);
            }

            if (importRow.Pct0VatRate == Resources.GlobalStrings.PCT_0_VAT_RATE)
            {
                this.CreatePct0RevenueAccountingEntry(revenueLedgerAccount);
            }

        }

        /// <summary>
        /// Posts the cash amount to the cash-on-hand ledger account on the cash-on-hand journal. A
        /// negative total flips the side from T to K and is made positive before rounding. For
        /// example, GrossTotal -1002 gives TK "K" and Ossz = 1002 +
        /// Seged.KerekitesKiszamitasa(1002).
        /// </summary>
        private void CreateCashOnHandAccountingEntryOnCashOnHandJournal()
        {
            string tk = "T";
            decimal grossTotal = importRow.GrossTotal;
            if (grossTotal < 0)
            {
                tk = "K";
                grossTotal = Math.Abs(grossTotal);
            }

            // The rounding is worked out on the absolute amount, so a refund is rounded the same
            // way as an equal-sized sale.
            decimal cashAmountWithRounding = grossTotal + Seged.KerekitesKiszamitasa(grossTotal);

            Felnt cashOnHandAccountingEntry = new Felnt()
            {
                Naplo    = importParameter.AccountingConstants.CashOnHandJournal,
                Sorszam  = importParameter.CashOnHandJournalNumber.ToString(),
                TK       = tk,
                Fokszam  = importParameter.AccountingConstants.CashOnHandLedgerAccount,
                Ossz     = cashAmountWithRounding,
                Alapafa  = "",
                Afagykod = "",
                Afakod   = "",
                Gyujto   = ""
            };

            importParameter.GeneraltFeladas.FelntLista.Add(cashOnHandAccountingEntry);
        }

        /// <summary>
        /// Mirrors the cash-on-hand line on the same journal and journal number. It starts on K and
        /// flips to T for a negative total. Because it uses the same absolute-value rounding, both
        /// lines carry equal amounts on opposite sides.
        /// </summary>
        private void CreateCustomerAccountingEntryOnCashOnHandJournal()
        {
            string tk = "K";
            decimal grossTotal = importRow.GrossTotal;
            if (grossTotal < 0)
            {
                tk = "T";
                grossTotal = Math.Abs(grossTotal);
            }

            decimal cashAmountWithRounding = grossTotal + Seged.KerekitesKiszamitasa(grossTotal);

            Felnt customerAccountingEntry = new Felnt()
            {
                Naplo    = importParameter.AccountingConstants.CashOnHandJournal,
                Sorszam  = importParameter.CashOnHandJournalNumber.ToString(),
                TK       = tk,
                Fokszam  = importParameter.AccountingConstants.CustomerLedgerAccount,
                Ossz     = cashAmountWithRounding,
                Alapafa  = "",
                Afagykod = "",
                Afakod   = "",
                Gyujto   = ""
            };

            importParameter.GeneraltFeladas.FelntLista.Add(customerAccountingEntry);
        }

        /// <summary>
        /// All revenue and VAT lines go on the K side of the customer journal. With cash accounting
        /// the three VAT fields stay blank; otherwise revenue lines carry "FA" and VAT lines carry
        /// "FF", with the rate's collector code and rate string. Gyujto defaults to empty when a
        /// caller omits it.
        /// </summary>
        private void CreatePct27RevenueAccountingEntry(string revenueLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;
            Felnt pct27RevenueAccountingEntry = new Felnt()
            {
                Naplo       = importParameter.AccountingConstants.CustomerJournal,
                Sorszam     = importParameter.CustomerJournalNumber.ToString(),
                TK          = "K",
                Fokszam     = revenueLedgerAccount,
                Ossz        = importRow.Pct27NetPrice,
                Alapafa     = isCashAccounting ? "" : "FA",
                Afagykod    = isCashAccounting ? "" : Resources.GlobalStrings.PCT_27_AFAGYUJTO_KOD,
                Afakod      = isCashAccounting ? "" : Resources.GlobalStrings.PCT_27_VAT_RATE,
                Gyujto      = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct27RevenueAccountingEntry);
        }

        /// <summary>
        /// Same layout as the 27% revenue line, but it posts the row's 27% VAT value to the given
        /// VAT account and marks Alapafa with "FF" instead of "FA".
        /// </summary>
        private void CreatePct27VatAccountingEntry(string vatLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;

            Felnt pct27VatAccountingEntry = new Felnt()
            {
                Naplo    = importParameter.AccountingConstants.CustomerJournal,
                Sorszam  = importParameter.CustomerJournalNumber.ToString(),
                TK       = "K",
                Fokszam  = vatLedgerAccount,
                Ossz     = importRow.Pct27VatValue,
                Alapafa  = isCashAccounting ? "" : "FF",
                Afagykod = isCashAccounting ? "" : Resources.GlobalStrings.PCT_27_AFAGYUJTO_KOD,
                Afakod   = isCashAccounting ? "" : Resources.GlobalStrings.PCT_27_VAT_RATE,
                Gyujto   = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct27VatAccountingEntry);
        }

        /// <summary>
        /// This is the 27% revenue pattern for the 18% rate, with the row's 18% net price and the
        /// 18% constants.
        /// </summary>
        private void CreatePct18RevenueAccountingEntry(string revenueLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;
            Felnt pct18RevenueAccountingEntry = new Felnt()
            {
                Naplo       = importParameter.AccountingConstants.CustomerJournal,
                Sorszam     = importParameter.CustomerJournalNumber.ToString(),
                TK          = "K",
                Fokszam     = revenueLedgerAccount,
                Ossz        = importRow.Pct18NetPrice,
                Alapafa     = isCashAccounting ? "" : "FA",
                Afagykod    = isCashAccounting ? "" : Resources.GlobalStrings.PCT_18_AFAGYUJTO_KOD,
                Afakod      = isCashAccounting ? "" : Resources.GlobalStrings.PCT_18_VAT_RATE,
                Gyujto      = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct18RevenueAccountingEntry);
        }

        /// <summary>
        /// This is the VAT counterpart for 18%: it posts Pct18VatValue with "FF" and the 18%
        /// constants.
        /// </summary>
        private void CreatePct18VatAccountingEntry(string vatLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;
            Felnt pct18VatAccountingEntry = new Felnt()
            {
                Naplo    = importParameter.AccountingConstants.CustomerJournal,
                Sorszam  = importParameter.CustomerJournalNumber.ToString(),
                TK       = "K",
                Fokszam  = vatLedgerAccount,
                Ossz     = importRow.Pct18VatValue,
                Alapafa  = isCashAccounting ? "" : "FF",
                Afagykod = isCashAccounting ? "" : Resources.GlobalStrings.PCT_18_AFAGYUJTO_KOD,
                Afakod   = isCashAccounting ? "" : Resources.GlobalStrings.PCT_18_VAT_RATE,
                Gyujto   = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct18VatAccountingEntry);
        }
        
        /// <summary>
        /// This is the revenue pattern for the 5% rate, posting Pct5NetPrice with the 5% constants.
        /// </summary>
        private void CreatePct5RevenueAccountingEntry(string revenueLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;
            Felnt pct5RevenueAccountingEntry = new Felnt()
            {
                Naplo       = importParameter.AccountingConstants.CustomerJournal,
                Sorszam     = importParameter.CustomerJournalNumber.ToString(),
                TK          = "K",
                Fokszam     = revenueLedgerAccount,
                Ossz        = importRow.Pct5NetPrice,
                Alapafa     = isCashAccounting ? "" : "FA",
                Afagykod    = isCashAccounting ? "" : Resources.GlobalStrings.PCT_5_AFAGYUJTO_KOD,
                Afakod      = isCashAccounting ? "" : Resources.GlobalStrings.PCT_5_VAT_RATE,
                Gyujto      = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct5RevenueAccountingEntry);
        }

        /// <summary>
        /// This is the VAT counterpart for 5%: it posts Pct5VatValue with "FF" and the 5%
        /// constants.
        /// </summary>
        private void CreatePct5VatAccountingEntry(string vatLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;
            Felnt pct5VatAccountingEntry = new Felnt()
            {
                Naplo        = importParameter.AccountingConstants.CustomerJournal,
                Sorszam      = importParameter.CustomerJournalNumber.ToString(),
                TK           = "K",
                Fokszam      = vatLedgerAccount,
                Ossz         = importRow.Pct5VatValue,
                Alapafa      = isCashAccounting ? "" : "FF",
                Afagykod     = isCashAccounting ? "" : Resources.GlobalStrings.PCT_5_AFAGYUJTO_KOD,
                Afakod       = isCashAccounting ? "" : Resources.GlobalStrings.PCT_5_VAT_RATE,
                Gyujto       = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct5VatAccountingEntry);
        }

        /// <summary>
        /// This is the revenue pattern for the 0% rate, with no VAT counterpart, so a 0% amount
        /// only ever produces this one line.
        /// </summary>
        private void CreatePct0RevenueAccountingEntry(string revenueLedgerAccount, string gyujto = "")
        {
            bool isCashAccounting = importParameter.IsCashAccounting;
            Felnt pct0RevenueAccountingEntry = new Felnt()
            {
                Naplo       = importParameter.AccountingConstants.CustomerJournal,
                Sorszam     = importParameter.CustomerJournalNumber.ToString(),
                TK          = "K",
                Fokszam     = revenueLedgerAccount,
                Ossz        = importRow.Pct0NetPrice,
                Alapafa     = isCashAccounting ? "" : "FA",
                Afagykod    = isCashAccounting ? "" : Resources.GlobalStrings.PCT_0_AFAGYUJTO_KOD,
                Afakod      = isCashAccounting ? "" : Resources.GlobalStrings.PCT_0_VAT_RATE,
                Gyujto      = gyujto
            };

            importParameter.GeneraltFeladas.FelntLista.Add(pct0RevenueAccountingEntry);
        }

        /// <summary>
        /// For cash invoices the helper's rounding of GrossTotal is posted first; the row's
        /// RoundingAmount follows for every invoice. Either one is dropped by the overload when it
        /// is zero.
        /// </summary>
        private void CreateRoundingAccountingEntry(bool isCashInvoice)
        {
            if (isCashInvoice)
            {
                decimal cashRoundingAmount = Seged.KerekitesKiszamitasa(importRow.GrossTotal);
                CreateRoundingAccountingEntry(cashRoundingAmount);
            }
            CreateRoundingAccountingEntry(importRow.RoundingAmount);
        }

        /// <summary>
        /// The sign of the amount picks the account: positive goes to PositiveRoundingLedgerAccount
        /// and negative to NegativeRoundingLedgerAccount. Ossz keeps the sign and TK is always K.
        /// For example, -0.4 posts -0.4 to the negative rounding account.
        /// </summary>
        private void CreateRoundingAccountingEntry(decimal roundingAmount)
        {
            string roundingLedgerAccount = "";
            if (roundingAmount > 0)
            {
                roundingLedgerAccount = importParameter.AccountingConstants.PositiveRoundingLedgerAccount;
            }
            else if ( roundingAmount < 0)
            {
                roundingLedgerAccount = importParameter.AccountingConstants.NegativeRoundingLedgerAccount;
            }
            else
            {
                // A zero amount adds no line at all, so invoices without rounding leave no empty
                // entries.
                return;
            }

            Felnt roundingAccountingEntry = new Felnt()
            {
                Naplo = importParameter.AccountingConstants.CustomerJournal,
                Sorszam = importParameter.CustomerJournalNumber.ToString(),
                TK = "K",
                Fokszam = roundingLedgerAccount,
                Ossz = roundingAmount,
                Alapafa = "",
                Afagykod = "",
                Afakod = "",
                Gyujto = ""
            };

            importParameter.GeneraltFeladas.FelntLista.Add(roundingAccountingEntry);
        }
    }
}

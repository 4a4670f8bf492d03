/*
 * Gathers the program's fixed values in one static class: accounting payment codes, VAT rate
 * labels and their collector codes, column names grouped by table, setting and posting-rule column
 * names, display header texts and two text field lengths. Code that refers to these members
 * instead of repeating the literals picks up a change made here in one place. The class has no
 * static constructor and nothing reassigns a member, so every value stays fixed for the life of
 * the program.
 */
namespace Converter.Resources
{
    public static class GlobalStrings
    {
        /// <summary>
        /// Payment codes are const, unlike every other member, so they can serve as switch case
        /// labels and attribute arguments; a const value is copied into each assembly compiled
        /// against it, so a changed code reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const string BILLS_FOR_COLLECTION_PAYMENT_CODE = "1";
        /// <summary>
        /// GetPaymentCode in InvoiceImportParameter returns this value for any payment method
        /// missing from its map, so it also acts as the fallback code.
        /// </summary>
        public const string TRANSFER_PAYMENT_CODE = "2";
        public const string CHEQUE_PAYMENT_CODE = "3";
        public const string CASH_PAYMENT_CODE = "4";
        public const string CASH_ON_DELIVERY_PAYMENT_CODE = "5";
        public const string CREDIT_CARD_PAYMENT_CODE = "6";
        public const string COMPENSATION_PAYMENT_CODE = "7";
        public const string OTHER_PAYMENT_CODE = "8";
        /// <summary>
        /// The last five codes are letters rather than digits, so code that parses payment codes as
        /// integers cannot assume all thirteen are numeric.
        /// </summary>
        public const string BANK_CARD_PAYMENT_CODE = "B";
        public const string DEFERRED_CASH_PAYMENT_CODE = "H";
        public const string PAYPAL_PAYMENT_CODE = "P";
        public const string SZEP_CARD_PAYMENT_CODE = "S";
        public const string VOUCHER_PAYMENT_CODE = "U";


        /// <summary>
        /// Rate labels are compared as text, so their exact spelling matters: the 5% label is "05"
        /// with a leading zero while the 0% label is the single character "0", so "5" matches
        /// neither and "00" does not match the 0% label.
        /// </summary>
        public static readonly string PCT_27_VAT_RATE = "27";
        public static readonly string PCT_18_VAT_RATE = "18";
        public static readonly string PCT_5_VAT_RATE = "05";
        public static readonly string PCT_0_VAT_RATE = "0";
        /// <summary>
        /// This label is letters only, so unlike the other four it cannot be parsed as a
        /// percentage.
        /// </summary>
        public static readonly string PCT_ME_VAT_RATE = "ME";

        /// <summary>
        /// Collector codes cannot be derived from the rate labels by formatting: 27 pairs with
        /// "07", 18 with "06", 5 with "05" and 0 with "08", so each pairing has to come from these
        /// constants, and the ME label has none.
        /// </summary>
        public static readonly string PCT_27_AFAGYUJTO_KOD = "07";
        public static readonly string PCT_18_AFAGYUJTO_KOD = "06";
        public static readonly string PCT_5_AFAGYUJTO_KOD = "05";
        public static readonly string PCT_0_AFAGYUJTO_KOD = "08";

        #region Számla XML neveiben szereplő felsorolás típusok enum nevei.

        /// <summary>
        /// Column names in this group contain no accented letters, unlike the header texts further
        /// down, and a column looked up by a name changed here will not be found in a table built
        /// with the old name.
        /// </summary>
        public static readonly string IS_NOT_IMPORT_COLUMN_NAME = "NemKerulFeladasba";

        public static readonly string CUSTOMER_CODE_COLUMN_NAME = "Vevokod";

        public static readonly string COMPANY_NAME_COLUMN_NAME = "Cegnev";

        public static readonly string ZIP_CODE_COLUMN_NAME = "Iranyitoszam";

        public static readonly string CITY_COLUMN_NAME = "Telepules";

        public static readonly string STREET_NAME_COLUMN_NAME = "KozteruletNeve";

        public static readonly string STREET_TYPE_COLUMN_NAME = "KozteruletJellege";

        public static readonly string STREET_NUMBER_COLUMN_NAME = "Hazszam";

        public static readonly string BUILDING_COLUMN_NAME = "Epulet";

        public static readonly string STAIRCASE_COLUMN_NAME = "Lepcsohaz";

        public static readonly string FLOOR_COLUMN_NAME = "Szint";

        public static readonly string DOOR_COLUMN_NAME = "Ajto";
                
        public static readonly string TAX_NUMBER_COLUMN_NAME = "Adoszam";

        public static readonly string INVOICE_NUMBER_COLUMN_NAME = "Szamlasorszam";

        public static readonly string FULFILLMENT_DATE_COLUMN_NAME = "TeljesitesDatuma";

        public static readonly string ISSUE_DATE_COLUMN_NAME = "KibocsatasDatuma";

        public static readonly string EXPIRY_DATE_COLUMN_NAME = "EsedekessegDatuma";

        public static readonly string METHOD_OF_PAYMENT_COLUMN_NAME = "FizetesMod";

        /// <summary>
        /// Per-rate names follow one pattern, the rate with a percent sign, an underscore, then a
        /// suffix, as in "27%_Nettoar"; four rates times four suffixes give sixteen names, so
        /// another rate would need four more constants of the same shape.
        /// </summary>
        public static readonly string PCT_27_NET_PRICE_COLUMN_NAME = "27%_Nettoar";

        public static readonly string PCT_27_VAT_RATE_COLUMN_NAME = "27%_Adokulcs";

        public static readonly string PCT_27_VAT_VALUE_COLUMN_NAME = "27%_Adoertek";

        public static readonly string PCT_27_GROSS_PRICE_COLUMN_NAME = "27%_Bruttoar";

        public static readonly string PCT_18_NET_PRICE_COLUMN_NAME = "18%_Nettoar";

        public static readonly string PCT_18_VAT_RATE_COLUMN_NAME = "18%_Adokulcs";

        public static readonly string PCT_18_VAT_VALUE_COLUMN_NAME = "18%_Adoertek";

        public static readonly string PCT_18_GROSS_PRICE_COLUMN_NAME = "18%_Bruttoar";

        public static readonly string PCT_5_NET_PRICE_COLUMN_NAME = "5%_Nettoar";

        public static readonly string PCT_5_VAT_RATE_COLUMN_NAME = "5%_Adokulcs";

        public static readonly string PCT_5_VAT_VALUE_COLUMN_NAME = "5%_Adoertek";

        public static readonly string PCT_5_GROSS_PRICE_COLUMN_NAME = "5%_Bruttoar";

        public static readonly string PCT_0_NET_PRICE_COLUMN_NAME = "0%_Nettoar";

        public static readonly string PCT_0_VAT_RATE_COLUMN_NAME = "0%_Adokulcs";

        public static readonly string PCT_0_VAT_VALUE_COLUMN_NAME = "0%_Adoertek";

        public static readonly string PCT_0_GROSS_PRICE_COLUMN_NAME = "0%_Bruttoar";

        /// <summary>
        /// Nothing in this class ties the three total names to the per-rate columns above them.
        /// </summary>
        public static readonly string NET_TOTAL_COLUMN_NAME = "NettoOsszesen";

        public static readonly string VAT_TOTAL_COLUMN_NAME = "AfaOsszesen";

        public static readonly string GROSS_TOTAL_COLUMN_NAME = "BruttoOsszesen";

        public static readonly string IS_NOT_VAT_RECORD_COLUMN_NAME = "NincsAfarovat";
        #endregion

        #region UJEGYKE.DAT neveiben szereplő felsorolás típusok enum nevei.

        /// <summary>
        /// This group and the next use all-lowercase names, unlike the mixed-case names of the
        /// invoice group.
        /// </summary>
        public static readonly string VSZ_COLUMN_NAME = "vsz";

        public static readonly string VSZNEV_COLUMN_NAME = "vsznev";

        public static readonly string IRSZAM_COLUMN_NAME = "irszam";

        public static readonly string HELYSEG_COLUMN_NAME = "helyseg";

        public static readonly string UTCA_COLUMN_NAME = "utca";

        public static readonly string KOZTER_COLUMN_NAME = "kozter";

        public static readonly string HAZSZAM_COLUMN_NAME = "hazszam";

        public static readonly string EPULET_COLUMN_NAME = "epulet";

        public static readonly string LEPCSO_COLUMN_NAME = "lepcso";

        public static readonly string EMELET_COLUMN_NAME = "emelet";

        public static readonly string AJTO_COLUMN_NAME = "ajto";

        public static readonly string ADOSZAM_COLUMN_NAME = "adoszam";

        public static readonly string JFIZMOD_COLUMN_NAME = "jfizmod";

        public static readonly string KESKAMJB_COLUMN_NAME = "keskamjb";

        public static readonly string FAX_COLUMN_NAME = "fax";

        public static readonly string SZAMLA_COLUMN_NAME = "szamla";

        public static readonly string AZON_COLUMN_NAME = "azon";

        public static readonly string TELJDAT_COLUMN_NAME = "teljdat";

        public static readonly string KIBDAT_COLUMN_NAME = "kibdat";

        public static readonly string ESEDAT_COLUMN_NAME = "esedat";

        public static readonly string FIZMOD_COLUMN_NAME = "fizmod";

        /// <summary>
        /// The prefixes afakod, alap, afa and afagykod each come in exactly four numbered variants,
        /// 1 to 4, so code that builds these names from a prefix and an index has to stay in that
        /// range; a fifth slot would need new constants.
        /// </summary>
        public static readonly string AFAKOD1_COLUMN_NAME = "afakod1";

        public static readonly string AFAKOD2_COLUMN_NAME = "afakod2";

        public static readonly string AFAKOD3_COLUMN_NAME = "afakod3";

        public static readonly string AFAKOD4_COLUMN_NAME = "afakod4";

        public static readonly string ALAP1_COLUMN_NAME = "alap1";

        public static readonly string ALAP2_COLUMN_NAME = "alap2";

        public static readonly string ALAP3_COLUMN_NAME = "alap3";

        public static readonly string ALAP4_COLUMN_NAME = "alap4";

        public static readonly string AFA1_COLUMN_NAME = "afa1";

        public static readonly string AFA2_COLUMN_NAME = "afa2";

        public static readonly string AFA3_COLUMN_NAME = "afa3";

        public static readonly string AFA4_COLUMN_NAME = "afa4";

        public static readonly string VEGOSSZ_COLUMN_NAME = "vegossz";

        public static readonly string AFAGYKOD1_COLUMN_NAME = "afagykod1";

        public static readonly string AFAGYKOD2_COLUMN_NAME = "afagykod2";

        public static readonly string AFAGYKOD3_COLUMN_NAME = "afagykod3";

        public static readonly string AFAGYKOD4_COLUMN_NAME = "afagykod4";

        public static readonly string KEREKIT_COLUMN_NAME = "kerekit";

        public static readonly string NAPLO_COLUMN_NAME = "naplo";

        public static readonly string SORSZAM_COLUMN_NAME = "sorszam";
        #endregion

        #region BIZ.DAT neveiben szereplő felsorolás típusok enum nevei.

        public static readonly string BIZEV_COLUMN_NAME = "bizev";

        public static readonly string HONAP_COLUMN_NAME = "honap";

        public static readonly string BIZDAT_COLUMN_NAME = "bizdat";

        public static readonly string BIZSZAM_COLUMN_NAME = "bizszam";

        public static readonly string SZOVEG_COLUMN_NAME = "szoveg";

        public static readonly string NFVSZ_COLUMN_NAME = "nfvsz";

        public static readonly string TK_COLUMN_NAME = "tk";

        public static readonly string FOKSZAM_COLUMN_NAME = "fokszam";

        public static readonly string OSSZ_COLUMN_NAME = "ossz";

        /// <summary>
        /// These three names carry no index suffix, so they are distinct from the numbered afakod1
        /// to afagykod4 names of the previous group.
        /// </summary>
        public static readonly string ALAPAFA_COLUMN_NAME = "alapafa";

        public static readonly string AFAGYKOD_COLUMN_NAME = "afagykod";

        public static readonly string AFAKOD_COLUMN_NAME = "afakod";

        public static readonly string GYUJTO_COLUMN_NAME = "gyujto";
        #endregion

        #region Bank neveiben szereplő felsorolás típusok enum nevei

        /// <summary>
        /// Bank names are mixed case; Szoveg here differs from the lowercase szoveg of the previous
        /// group only by case, so any comparison that ignores case cannot tell the two apart.
        /// </summary>
        public static readonly string DATE_COLUMN_NAME = "Datum";

        public static readonly string PARTNER_NAME_COLUMN_NAME = "PartnerNeve";

        public static readonly string BANK_ACCOUNT_NUMBER_COLUMN_NAME = "Bankszamlaszam";

        public static readonly string NARRATIVE_COLUMN_NAME = "Kozlemeny";

        public static readonly string AMOUNT_COLUMN_NAME = "Osszeg";

        public static readonly string TEXT_COLUMN_NAME = "Szoveg";

        public static readonly string CONTRA_ACCOUNT_COLUMN_NAME = "Ellenszamla";
        #endregion

        #region Automatikus kontírozás neveiben szereplő felsorolás típusok enum nevei
        public static readonly string OPERATION_COLUMN_NAME = "Muvelet";

        public static readonly string TRANSACTION_TYPE_COLUMN_NAME = "TranzakcioTipusa";

        /// <summary>
        /// Despite its generic member name, this holds one specific column name, like the rest of
        /// the group.
        /// </summary>
        public static readonly string COLUMN_NAME = "OszlopMegnevezese";

        public static readonly string CONDITION_COLUMN_NAME = "Feltetel";

        public static readonly string LEDGER_ACCOUNT_COLUMN_NAME = "FokonyviSzam";

        public static readonly string ACCOUNTING_SOFTWARE_TYPE_COLUMN_NAME = "KonyveloProgramTipusa";
        #endregion

        #region Beállítások
        public static readonly string DRIVE_COLUMN_NAME = "Meghajto";

        public static readonly string CHECK_UPDATE_COLUMN_NAME = "FrissitesEllenorzes";

        public static readonly string CODES_FOR_INTERNET_CUSTOMERS_COLUMN_NAME = "InternetesVevokKodja";

        public static readonly string XML_ADDED_WITH_CUSTOMER_COLUMN_NAME = "VevokoddalBovitettXml";

        public static readonly string DEFAULT_INTEREST_COLUMN_NAME = "KesedelmiKamat";

        public static readonly string VAT_LEDGER_ACCOUNT_COLUMN_NAME = "AfaFokonyviSzama";

        public static readonly string CUSTOMER_JOURNAL_COLUMN_NAME = "VevoNaplo";

        public static readonly string CASH_ON_HAND_JOURNAL_COLUMN_NAME = "PenztarNaplo";

        public static readonly string CASH_ON_HAND_LEDGER_ACCOUNT_COLUMN_NAME = "PenztarFokonyviSzama";

        public static readonly string CUSTOMER_LEDGER_ACCOUNT_COLUMN_NAME = "BelfoldiVevokFokonyviSzama";

        /// <summary>
        /// Revenue ledger account names exist for all four rates, while the VAT ledger account
        /// names below exist only for 27, 18 and 5.
        /// </summary>
        public static readonly string REVENUE_27_LEDGER_ACCOUNT_COLUMN_NAME = "Arbevetel_27_FokonyviSzama";

        public static readonly string REVENUE_18_LEDGER_ACCOUNT_COLUMN_NAME = "Arbevetel_18_FokonyviSzama";

        public static readonly string REVENUE_5_LEDGER_ACCOUNT_COLUMN_NAME = "Arbevetel_5_FokonyviSzama";

        public static readonly string REVENUE_0_LEDGER_ACCOUNT_COLUMN_NAME = "Arbevetel_0_FokonyviSzama";

        public static readonly string VAT_27_LEDGER_ACCOUNT_COLUMN_NAME = "Afa_27_FokonyviSzama";

        public static readonly string VAT_18_LEDGER_ACCOUNT_COLUMN_NAME = "Afa_18_FokonyviSzama";

        public static readonly string VAT_5_LEDGER_ACCOUNT_COLUMN_NAME = "Afa_5_FokonyviSzama";


        /// <summary>
        /// These names cover all four rates again, in the same order as the four collector code
        /// constants near the top.
        /// </summary>
        public static readonly string GYUJTO_27_COLUMN_NAME = "Gyujto_27";

        public static readonly string GYUJTO_18_COLUMN_NAME = "Gyujto_18";

        public static readonly string GYUJTO_5_COLUMN_NAME = "Gyujto_5";

        public static readonly string GYUJTO_0_COLUMN_NAME = "Gyujto_0";


        /// <summary>
        /// There is one revenue ledger account name for each of the thirteen payment codes at the
        /// top, in the same order, so a new payment code calls for a matching name here.
        /// </summary>
        public static readonly string BILLS_FOR_COLLECTION_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "InkasszoArbevetelFokonyviSzama";

        public static readonly string TRANSFER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "AtutalasArbevetelFokonyviSzama";

        public static readonly string CHEQUE_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "CsekkArbevetelFokonyviSzama";

        public static readonly string CASH_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "KeszpenzArbevetelFokonyviSzama";

        public static readonly string CASH_ON_DELIVERY_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "UtanvetArbevetelFokonyviSzama";

        public static readonly string CREDIT_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "HitelkartyaArbevetelFokonyviSzama";

        public static readonly string COMPENSATION_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "KompenzacioArbevetelFokonyviSzama";

        public static readonly string OTHER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "EgyebArbevetelFokonyviSzama";

        public static readonly string BANK_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "BankkartyaArbevetelFokonyviSzama";

        public static readonly string DEFERRED_CASH_PAY_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "HalasztottKpArbevetelFokonyviSzama";

        public static readonly string PAYPAL_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "PayPalArbevetelFokonyviSzama";

        public static readonly string SZEP_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "SzepKartyaArbevetelFokonyviSzama";

        public static readonly string VOUCHER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME = "UtalvanyArbevetelFokonyviSzama";


        /// <summary>
        /// Rounding has two separate account names, one for a positive and one for a negative
        /// difference.
        /// </summary>
        public static readonly string POSITIVE_ROUNDING_LEDGER_ACCOUNT_COLUMN_NAME = "KerekitesNyeresegFokonyviSzama";

        public static readonly string NEGATIVE_ROUNDING_LEDGER_ACCOUNT_COLUMN_NAME = "KerekitesVesztesegFokonyviSzama";
        #endregion

        #region Szöveges mező kezdőértékei
        /// <summary>
        /// Header texts are display strings with accented letters and spaces, given for only twelve
        /// of the invoice columns; they are not column names, so a lookup by one of them will not
        /// find a column.
        /// </summary>
        public static readonly string CUSTOMER_CODE_COLUMN_HEADER_TEXT = "Vevő kódja";

        public static readonly string COMPANY_NAME_COLUMN_HEADER_TEXT = "Cég neve";

        public static readonly string TAX_NUMBER_COLUMN_HEADER_TEXT = "Adószám";

        public static readonly string ZIP_CODE_COLUMN_HEADER_TEXT = "Irányítószám";

        public static readonly string CITY_COLUMN_HEADER_TEXT = "Település";

        public static readonly string STREET_NAME_COLUMN_HEADER_TEXT = "Közterület neve";

        public static readonly string STREET_TYPE_COLUMN_HEADER_TEXT = "Közt. jellege";

        public static readonly string STREET_NUMBER_COLUMN_HEADER_TEXT = "Házszám";

        public static readonly string INVOICE_NUMBER_COLUMN_HEADER_TEXT = "Számlasorszám";

        public static readonly string NET_TOTAL_COLUMN_HEADER_TEXT = "Nettó összesen";

        public static readonly string VAT_TOTAL_COLUMN_HEADER_TEXT = "Áfa összesen";

        public static readonly string GROSS_TOTAL_COLUMN_HEADER_TEXT = "Bruttó összesen";

        public static readonly string TEMP_COLUMN_NAME = "Temp";


        /// <summary>
        /// The two text field lengths differ by fifteen characters: a 30-character text fits within
        /// 40 but exceeds 25, so any truncation keyed to these has to use the length that matches
        /// its target format.
        /// </summary>
        public static readonly int UJEGYKE_SZOVEG_MEZO_HOSSZA = 25;

        public static readonly int WUJEGYKE_SZOVEG_MEZO_HOSSZA = 40;
        #endregion
    }
}

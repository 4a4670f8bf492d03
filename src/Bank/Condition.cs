/*
 * Holds one matching rule (column name, operation code, comparison value, transaction type, ledger
 * account number), with the allowed codes kept as constants.
 */
using System;

namespace Converter.Bank
{
    public class Condition
    {
        public string OszlopMegnevezese { get; set; }
        public string Muvelet { get; set; }
        public string FeltetelErtek { get; set; }
        public string TranzakcioTipusa { get; set; }
        public string FokonyviSzam { get; set; }

        /// <summary>
        /// "t" appears in both code sets, so its meaning depends on which property holds it.
        /// </summary>
        public static class MuveletTipusok
        {
            public const string TARTALMAZZA = "t";
            public const string EGYENLO = "=";
            public const string KEZDETE = "k";
            public const string VEGE = "v";
        }

        public static class TranzakcioTipusok
        {
            public const string JOVAIRAS = "j";
            public const string TERHELES = "t";
        }
    }
}

/*
 * Stores the settings for posting outgoing invoices: flags, journal numbers, codes and a
 * payment-method map. It also owns one AccountingConstants and one GeneraltFeladas, both created
 * in the constructor and exposed read-only so their references never change.
 */
using Converter.FrameworkProgram.ImportStructure;
using System.Collections.Generic;

namespace Converter.Invoice.Import
{
    public class KimenoSzamlaFeladasBeallitas
    {
        private AccountingConstants konyvelesiAllandok;
        private GeneraltFeladas generaltFeladas;
             
        public KimenoSzamlaFeladasBeallitas()
        {
            generaltFeladas      = new GeneraltFeladas();
            konyvelesiAllandok   = new AccountingConstants();
            // KeszpenzesSzamlakFeladasa starts true and AutomatikusFeltoltesInternetesVevokoddal
            // starts false. Every other property keeps its type default until it is set.
            KeszpenzesSzamlakFeladasa = true;
            AutomatikusFeltoltesInternetesVevokoddal = false;
        }

        public AccountingConstants KonyvelesiAllandok
        {
            get
            {
                return konyvelesiAllandok;
            }
        }

        public GeneraltFeladas GeneraltFeladas
        {
            get
            {
                return generaltFeladas;
            }
        }

        /// <summary>
        /// This map is not created in the constructor and stays null until a caller assigns it.
        /// </summary>
        public Dictionary<string, string> FizetesiModok { get; set; }
        public string CegSorszama { get; set; }
        public string FeladasHelye { get; set; }
        public string Vevokod { get; set; }
        public decimal AnalitikaKezdoSorszam { get; set; }
        public bool PenzforgalmiAfa { get; set; }
        public bool PenztarKonyvelese { get; set; }
        public bool ArbevetelAfaKulcsSzerintBontasa { get; set; }
        public int VevoNaploSorszam { get; set; }
        public int PenztarNaploSorszam { get; set; }
        public bool KeszpenzesSzamlakFeladasa { get; set; }

        public bool AutomatikusFeltoltesInternetesVevokoddal { get; set; }
    }
}

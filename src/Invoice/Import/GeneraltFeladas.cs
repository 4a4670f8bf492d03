/*
 * Holds six lists of generated records, one per record type, that posting code fills during an
 * import. The properties are get-only, so each list object stays the same for the life of the
 * instance. Callers add to the lists directly, as AccountingEntryGenerator does with FelntLista.
 */
using Converter.FrameworkProgram.ImportStructure;
using System.Collections.Generic;

namespace Converter.Invoice.Import
{
    public class GeneraltFeladas
    {
        private List<Felvevo> felvevoLista;
        private List<WFelvevo> wFelvevoLista;
        private List<Felkisz> felkiszLista;
        private List<Felnf> felnfLista;
        private List<WFelnf> wFelnfLista;
        private List<Felnt> felntLista;

        /// <summary>
        /// All six lists start empty, so callers can add to any of them without a null check.
        /// </summary>
        public GeneraltFeladas()
        {
            felvevoLista = new List<Felvevo>();
            felkiszLista = new List<Felkisz>();
            wFelvevoLista = new List<WFelvevo>();
            felnfLista = new List<Felnf>();
            wFelnfLista = new List<WFelnf>();
            felntLista = new List<Felnt>();
        }

        /// <summary>
        /// Clears each list in place instead of replacing it, so anyone holding a reference to one
        /// of these lists sees it emptied.
        /// </summary>
        public void UritListak()
        {
            FelvevoLista.Clear();
            WFelvevoLista.Clear();
            FelkiszLista.Clear();
            FelnfLista.Clear();
            WFelnfLista.Clear();
            FelntLista.Clear();
        }

        public List<Felvevo> FelvevoLista
        {
            get
            {
                return felvevoLista;
            }
        }

        public List<WFelvevo> WFelvevoLista
        {
            get
            {
                return wFelvevoLista;
            }
        }

        public List<Felkisz> FelkiszLista
        {
            get
            {
                return felkiszLista;
            }
        }

        public List<Felnf> FelnfLista
        {
            get
            {
                return felnfLista;
            }
        }

        public List<WFelnf> WFelnfLista
        {
            get
            {
                return wFelnfLista;
            }
        }

        public List<Felnt> FelntLista
        {
            get
            {
                return felntLista;
            }
        }
    }
}

/*
 * Two string settings, FeladasHelye and CegSorszama, readable anywhere but settable only inside
 * this assembly.
 */
using System;
using System.Windows.Forms;

namespace Converter.BankImport.Nezet
{
    public class BankFeladasBeallitas
    {
        public string FeladasHelye { get; internal set; }
        public string CegSorszama { get; internal set; }
    }
}

using System;
using System.Data;
using System.Windows.Forms;

namespace Converter.Bank.View
{
    public class BankImportUserControl : UserControl
    {
        public BankImportUserControl(ConverterForm converterForm)
        {
            throw new NotImplementedException();
        }

        public void FeltoltBankImportDataGridView(DataTable dt)
        {
            throw new NotImplementedException();
        }

        public void VezerlokEngedelyezese(bool enabled)
        {
            throw new NotImplementedException();
        }
    }
}

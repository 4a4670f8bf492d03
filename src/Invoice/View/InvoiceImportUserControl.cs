using Converter.Invoice.Controller;
using System;
using System.Windows.Forms;

namespace Converter.Invoice.View
{
    public class InvoiceImportUserControl : UserControl
    {
        public InvoiceImportUserControl(string title, ConverterForm converterForm)
        {
            throw new NotImplementedException();
        }

        public void SetController(InvoiceImportController controller)
        {
            throw new NotImplementedException();
        }
    }

    public class SetMethodsOfPaymentForm : Form
    {
        public SetMethodsOfPaymentForm(System.Collections.Generic.Dictionary<string, string> methodOfPayments)
        {
            throw new NotImplementedException();
        }
    }

    public class RevenueBrokenDownByMethodOfPaymentsForm : Form
    {
        public RevenueBrokenDownByMethodOfPaymentsForm(AccountingConstants accountingConstants)
        {
            throw new NotImplementedException();
        }
    }
}

using Converter.Invoice.View;
using System;

namespace Converter.Invoice.Controller
{
    public abstract class InvoiceImportController
    {
        protected InvoiceImportController(InvoiceImportUserControl userControl, string fileFilter)
        {
            throw new NotImplementedException();
        }
    }

    public class SzamlazzHuImportController : InvoiceImportController
    {
        public SzamlazzHuImportController(InvoiceImportUserControl userControl, string fileFilter) : base(userControl, fileFilter) { }
    }

    public class NavXmlImportController : InvoiceImportController
    {
        public NavXmlImportController(InvoiceImportUserControl userControl, string fileFilter) : base(userControl, fileFilter) { }
    }

    public class NavOnlineInvoiceImportController : InvoiceImportController
    {
        public NavOnlineInvoiceImportController(InvoiceImportUserControl userControl, string fileFilter) : base(userControl, fileFilter) { }
    }
}

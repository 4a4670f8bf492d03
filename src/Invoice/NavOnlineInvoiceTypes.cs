namespace Converter.Invoice
{
    public class InvoiceExchangeType
    {
    }

    public enum AnnulmentCodeType
    {
        ERRATIC_DATA,
        ERRATIC_INVOICE_NUMBER,
    }

    public enum ItemChoiceType1
    {
        marginSchemeNoVat,
        marginSchemeVat,
        vatDomesticReverseCharge,
        vatExemption,
        vatOutOfScope,
        vatPercentage,
    }
}

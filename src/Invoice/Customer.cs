/*
 * Holds an invoice buyer's name, tax number and address parts as plain strings, filled by
 * importers such as NavOnlineInvoiceImport.
 */
namespace Converter.Invoice
{
    /// <summary>
    /// The buyer of an invoice as an importer reads it.
    /// </summary>
    public class Customer
    {
        public string Id { get; set; }
        public string OtherId { get; set; }
        public string Name { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string StreetName { get; set; }
        public string StreetType { get; set; }
        public string StreetNumber { get; set; }
        public string Building { get; set; }
        public string Staircase { get; set; }
        public string Floor { get; set; }
        public string Door { get; set; }
        /// <summary>
        /// NavOnlineInvoiceImport writes this as three parts joined by hyphens.
        /// </summary>
        public string TaxNumber { get; set; }
    }
}

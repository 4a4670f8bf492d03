/*
 * Gives the XmlSerializer classes for the NAV 2013 invoice export. The szamlak root holds repeated
 * szamla elements, each with a header, a customer, optional payment data, and a summary of VAT
 * rows and grand totals. Every type sits in the export's namespace so element names match. The
 * optional payment deadline carries an XmlIgnore Specified flag, which the serializer sets only
 * when the element is present.
 */
using System;
using System.Xml.Serialization;

namespace Converter
{
    // The invoice export of the NAV "adóhatósági ellenőrzési adatszolgáltatás" schema
    // (http://schemas.nav.gov.hu/2013/szamla), in the xsd tool's style, with only the elements
    // NavXmlImport reads.

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    [XmlRoot("szamlak", Namespace = "http://schemas.nav.gov.hu/2013/szamla", IsNullable = false)]
    public class szamlak_tipus
    {
        /// <summary>
        /// XmlElement with no array wrapper maps repeated szamla children directly onto the array.
        /// When there are none, the array stays null.
        /// </summary>
        [XmlElement("szamla")]
        public szamla_tipus[] szamla { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class szamla_tipus
    {
        public fejlec_tipus fejlec { get; set; }
        public vevo_tipus vevo { get; set; }
        public nem_kotelezo_tipus nem_kotelezo { get; set; }
        public osszesites_tipus osszesites { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class fejlec_tipus
    {
        public string szlasorszam { get; set; }
        /// <summary>
        /// Only the date part is parsed; the time stays at midnight.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime szladatum { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime teljdatum { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class vevo_tipus
    {
        public string adoszam { get; set; }
        public string nev { get; set; }
        public cim_tipus cim { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class cim_tipus
    {
        public string iranyitoszam { get; set; }
        public string telepules { get; set; }
        public string kozterulet_neve { get; set; }
        public string kozterulet_jellege { get; set; }
        public string hazszam { get; set; }
        public string epulet { get; set; }
        public string lepcsohaz { get; set; }
        public string szint { get; set; }
        public string ajto { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class nem_kotelezo_tipus
    {
        /// <summary>
        /// When the deadline element is absent, fiz_hatarido stays DateTime.MinValue and
        /// fiz_hataridoSpecified stays false. NavXmlImport tests that flag before using the
        /// deadline.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime fiz_hatarido { get; set; }
        [XmlIgnore]
        public bool fiz_hataridoSpecified { get; set; }
        public string fiz_mod { get; set; }
        public string penznem { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class osszesites_tipus
    {
        /// <summary>
        /// Repeated afarovat elements directly under osszesites fill this array. If there are none
        /// it stays null, which NavXmlImport treats as a non-VAT record.
        /// </summary>
        [XmlElement("afarovat")]
        public afarovat_tipus[] afarovat { get; set; }
        public vegosszeg_tipus vegosszeg { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class afarovat_tipus
    {
        public decimal nettoar { get; set; }
        /// <summary>
        /// The rate is read as a decimal number, and NavXmlImport turns it into a VAT row key
        /// through VatRateKey.
        /// </summary>
        public decimal adokulcs { get; set; }
        public decimal adoertek { get; set; }
        public decimal bruttoar { get; set; }
    }

    [XmlType(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class vegosszeg_tipus
    {
        public decimal nettoarossz { get; set; }
        public decimal afaertekossz { get; set; }
        public decimal bruttoarossz { get; set; }
    }
}

/*
 * Reads a semicolon-separated CSV export into string arrays and turns each invoice in it into rows
 * of the inherited importDataTable. The header row is dropped. The remaining rows are sorted by
 * issue date and invoice serial number, then grouped by invoice number so that several item lines
 * form one invoice. For each group dated within the range and priced in Ft or HUF, an Invoice is
 * built and passed to FillInvoiceDataTable. Header and customer fields come from the group's first
 * row, while every row adds its amounts to a VAT row for its rate.
 */
using Converter.Resources;
using log4net;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;


namespace Converter.Invoice.Import
{
	/// <summary>
	/// A szamlazz.hu-s CSV fájlokból kiemelt számlaadatok konvertálása GeneralInvoiceExport-os
	/// számlaadatfájllá.
	/// </summary>
	public class SzamlazzHuCsvImport : InvoiceImport
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public SzamlazzHuCsvImport(string fileName, bool isFreeMode) : base(fileName, isFreeMode) { }

		public override DataTable Import(DateTime startDate, DateTime endDate)
		{
			try
			{
				List<string[]> invoiceDataList = ReadCsvFile(";", Encoding.Default);
				Conversion(invoiceDataList, startDate, endDate);
				return importDataTable;
			}
			catch(Exception e)
			{
				// Errors are logged here and then rethrown to the caller.
				log.Error(e);
				throw e;
			}
		}

		/// <summary>
		/// CSV beolvasó metódus a megadott elválasztó karakterrel és kódolással.
		/// </summary>
		protected List<string[]> ReadCsvFile(string delimiter, Encoding encoding = null)
		{
			encoding = encoding ?? Encoding.UTF8;

			List<string[]> parsedData = new List<string[]>();
			using(TextFieldParser csvReader = new TextFieldParser(fileName, encoding))
			{
				while(!csvReader.EndOfData)
				{
					csvReader.Delimiters = new string[] { delimiter };

					// Lets a quoted field contain the semicolon delimiter without being split.
					csvReader.HasFieldsEnclosedInQuotes = true;
					string[] fields = csvReader.ReadFields();

					parsedData.Add(fields);
				}
			}

			return parsedData;
		}

		/// <summary>
		/// A szamlazz.hu-ból származó számlaadat fájl dátum és sorszám szerinti rendezése, majd számlaazonosító mező
		/// szerinti csoportba rendezése. A csoportba rendezés egyben összevonja a különböző termékazonosítójú de ugyanolyan
		/// számlaazonosítójú sorokat is egy csoportba.
		/// </summary>
		private void Conversion(List<string[]> invoiceDataList, DateTime startDate, DateTime endDate)
		{
			// Drops the header line; an empty file makes this throw.
			invoiceDataList.RemoveAt(0);

			// The secondary key is the number after the last dash of the invoice number, so "X-9"
			// sorts before "X-10". A non-numeric suffix makes int.Parse throw. Dates are parsed
			// with the current culture.
			var groupedInvoiceDataList = invoiceDataList.OrderBy(d => DateTime.Parse(d[3]))
														.ThenBy(x => int.Parse(x[0].Split('-').Last()))
														.ToList()
														.GroupBy(line => line[0]);

			int total = 0;
			// GroupBy keeps first-occurrence order, so groups arrive already sorted.
			foreach(var invoiceDataGroup in groupedInvoiceDataList)
			{
				DateTime date = DateTime.Parse(invoiceDataGroup.First()[3]);

				// Both bounds are inclusive, and the time parts of the dates are compared too.
				if (date >= startDate && date <= endDate)
				{
					// Only invoices in Ft or HUF are counted, so free mode stops at the 51st
					// in-range invoice once 50 have been converted. Invoices in other currencies
					// are skipped and not counted.
					if (isFreeMode && total == 50)
					{
						return;
					}
					else if(invoiceDataGroup.First()[9].Trim() == "Ft" || invoiceDataGroup.First()[9].Trim() == "HUF")
					{
						Invoice invoice = CreateInvoice(invoiceDataGroup);

						FillInvoiceDataTable(invoice);

						total++;
					}
				}
				
			}
		}

		private Invoice CreateInvoice(IGrouping<string, string[]> invoiceDataGroup)
		{
			Invoice invoice = new Invoice()
			{
				InvoiceNumber = invoiceDataGroup.Key,
				IsAdvance = invoiceDataGroup.First()[1] == "ES",
				IssueDate = DateTime.Parse(invoiceDataGroup.First()[3]),
				DeliveryDate = DateTime.Parse(invoiceDataGroup.First()[4]),
				ExpiryDate = DateTime.Parse(invoiceDataGroup.First()[5]),
				MethodOfPayment = invoiceDataGroup.First()[6],
				Currency = invoiceDataGroup.First()[9],
				NetTotal = decimal.Parse(invoiceDataGroup.First()[20]),
				VatTotal = decimal.Parse(invoiceDataGroup.First()[21]),
				GrossTotal = decimal.Parse(invoiceDataGroup.First()[22])
			};

			invoice.Customer.OtherId = invoiceDataGroup.First()[13];
			invoice.Customer.Name = invoiceDataGroup.First()[12];
			invoice.Customer.ZipCode = invoiceDataGroup.First()[15];
			invoice.Customer.City = invoiceDataGroup.First()[16];
			invoice.Customer.StreetName = invoiceDataGroup.First()[17];
			invoice.Customer.TaxNumber = invoiceDataGroup.First()[18];
			
			foreach(string[] invoiceData in invoiceDataGroup)
			{
				// Column 34 holds the VAT rate as text. Any value other than 27, 18 or 5,
				// including a blank one, is put into the 0% bucket.
				switch(invoiceData[34])
				{
					case "27":
						{
							ModifyOrAddVatRow(GlobalStrings.PCT_27_VAT_RATE, invoiceData, invoice);
							break;
						}
					case "18":
						{
							ModifyOrAddVatRow(GlobalStrings.PCT_18_VAT_RATE, invoiceData, invoice);
							break;
						}
					case "5":
						{
							ModifyOrAddVatRow(GlobalStrings.PCT_5_VAT_RATE, invoiceData, invoice);
							break;
						}
					default:
						{
							ModifyOrAddVatRow(GlobalStrings.PCT_0_VAT_RATE, invoiceData, invoice);
							break;
						}
				}
			}

			return invoice;
		}

		/// <summary>
		/// Columns 35 to 37 hold the line's net, VAT and gross amounts. The first line at a rate
		/// creates the entry, and later lines are added to it, so two 27% lines with net 100 and
		/// 200 give NetPrice 300.
		/// </summary>
		protected void ModifyOrAddVatRow(string vatRate, string[] invoiceData, Invoice invoice)
		{
			if(invoice.VatRows.ContainsKey(vatRate))
			{
				invoice.VatRows[vatRate].NetPrice += decimal.Parse(invoiceData[35]);
				invoice.VatRows[vatRate].VatValue += decimal.Parse(invoiceData[36]);
				invoice.VatRows[vatRate].GrossPrice += decimal.Parse(invoiceData[37]);
			}
			else
			{
				VatRow vatRow = new VatRow()
				{
					VatRate = vatRate,
					NetPrice = decimal.Parse(invoiceData[35]),
					VatValue = decimal.Parse(invoiceData[36]),
					GrossPrice = decimal.Parse(invoiceData[37])
				};
				invoice.VatRows.Add(vatRate, vatRow);
			}
		}
	}
}

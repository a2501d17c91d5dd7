using System;
using System.Linq;
using Encore.DataContainers;
using EncoreLite.DataContainers;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;

namespace EncoreLite.Infrastructure
{
    /// <summary>Helpers of the program's lower layers.</summary>
    public static class Utilities
    {
        public static Country DefaultCountry
        {
            get { return Country.UnitedStates; }
        }

        /// <summary>The address on up to three lines: streets, then city, state and postal code, then the country.</summary>
        public static string FormatAddress(AddressData address)
        {
            string cityLine = string.Join(" ", new[] { string.Join(", ", new[] { address.City, address.State }.Where(part => !string.IsNullOrWhiteSpace(part))), address.PostalCode }.Where(part => !string.IsNullOrWhiteSpace(part)));
            return string.Join(Environment.NewLine, new[] { string.Join(" ", new[] { address.Street1, address.Street2 }.Where(part => !string.IsNullOrWhiteSpace(part))), cityLine, address.Country }
                .Where(line => !string.IsNullOrWhiteSpace(line)));
        }

        /// <summary>Writes the pages of a report that has run to a PDF file.</summary>
        public static void SaveReportAsPDF(SectionReport report, string fileName)
        {
            new PdfExport().Export(report, fileName);
        }
    }
}

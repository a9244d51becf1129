// Stand-in for the host program's MelvinixPrinting.Classes.GenPrinting: terms, company details and report customers.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using MelvinixShared;

namespace MelvinixPrinting.Classes
{
    public static class GenPrinting
    {
        /// <summary>Company details for report headers (dbo.CompanyDetails).</summary>
        public class ReportParameters
        {
            public string TradingName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public string TelWorkCode { get; set; }
            public string TelWorkNumber { get; set; }
            public string EmailAddress { get; set; }
            public string VATNumber { get; set; }
            public Image Logo { get; set; }
        }

        /// <summary>A customer's mailing details (dbo.Customer).</summary>
        public class ReportCustomer
        {
            public string CustomerNumber { get; set; }
            public string Title { get; set; }
            public string CustomerName { get; set; }
            public string EMail { get; set; }
        }

        /// <summary>One numbered paragraph of a document type's terms and conditions.</summary>
        public class TermsLine
        {
            public string DocType { get; set; }
            public int SortOrder { get; set; }
            public string Terms { get; set; }
        }

        /// <summary>The terms and conditions for a document type (dbo.TermsAndConditions), in order.</summary>
        public static object GetTandC(string docType)
        {
            return HostDb.QueryMain("SELECT DocType, SortOrder, Terms FROM dbo.TermsAndConditions WHERE DocType = @d ORDER BY SortOrder, ID",
                "@d", (docType ?? "").Trim())
                .Select(r => new TermsLine { DocType = HostDb.Str(r[0]), SortOrder = HostDb.Int(r[1]), Terms = HostDb.Str(r[2]) }).ToList();
        }

        /// <summary>The company's details and logo, or null when none are set up. Callers always pass false.</summary>
        public static ReportParameters GetReportParameters(bool branch)
        {
            var rows = HostDb.QueryMain("SELECT TOP 1 TradingName, Address1, Address2, Address3, Address4, AddressCode, TelWorkCode, TelWorkNumber, "
                + "EmailAddress, VATNumber, Logo FROM dbo.CompanyDetails ORDER BY ID");
            if (rows.Count == 0) return null;
            var r = rows[0];
            var logo = r[10] as byte[];
            return new ReportParameters
            {
                TradingName = HostDb.Str(r[0]), Address1 = HostDb.Str(r[1]), Address2 = HostDb.Str(r[2]), Address3 = HostDb.Str(r[3]),
                Address4 = HostDb.Str(r[4]), AddressCode = HostDb.Str(r[5]), TelWorkCode = HostDb.Str(r[6]), TelWorkNumber = HostDb.Str(r[7]),
                EmailAddress = HostDb.Str(r[8]), VATNumber = HostDb.Str(r[9]),
                Logo = logo == null || logo.Length == 0 ? null : Image.FromStream(new MemoryStream(logo))
            };
        }

        /// <summary>The customer's title, name and e-mail address, or null when there is no such customer.</summary>
        public static ReportCustomer GetReportCustomer(string customerNumber)
        {
            var rows = HostDb.QueryMain("SELECT TOP 1 CustomerNumber, Title, CustomerName, EmailAddress FROM dbo.Customer WHERE CustomerNumber = @c",
                "@c", (customerNumber ?? "").Trim());
            if (rows.Count == 0) return null;
            return new ReportCustomer
            {
                CustomerNumber = HostDb.Str(rows[0][0]), Title = (HostDb.Str(rows[0][1]) ?? "").Trim(),
                CustomerName = (HostDb.Str(rows[0][2]) ?? "").Trim(), EMail = HostDb.Str(rows[0][3])
            };
        }
    }
}

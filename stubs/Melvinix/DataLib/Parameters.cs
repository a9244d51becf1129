// Stand-in for the host program's MelvinixDataLib.Parameters (system parameters in dbo.Parameters) and BranchSecret.
using System;
using MelvinixShared;

namespace MelvinixDataLib
{
    /// <summary>System parameters: one row per name in dbo.Parameters (ParamName, ParamValue).</summary>
    public static class Parameters
    {
        private static string Get(string name)
        {
            var rows = HostDb.QueryMain("SELECT ParamValue FROM dbo.Parameters WHERE ParamName = @n", "@n", name);
            return rows.Count == 0 ? null : (HostDb.Str(rows[0][0]) ?? "").Trim();
        }

        /// <summary>General signatures (signature pad) enabled: parameter EnableGenSign is 1/true/yes.</summary>
        public static bool EnableGenSign()
        {
            var v = Get("EnableGenSign") ?? "";
            return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase) || v.Equals("yes", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The company name: parameter CompanyName, else the trading name in dbo.CompanyDetails.</summary>
        public static string GetCompanyName()
        {
            var name = Get("CompanyName");
            if (!string.IsNullOrEmpty(name)) return name;
            var rows = HostDb.QueryMain("SELECT TOP 1 TradingName FROM dbo.CompanyDetails ORDER BY ID");
            return rows.Count == 0 ? "" : (HostDb.Str(rows[0][0]) ?? "").Trim();
        }

        /// <summary>The site's word for a quotation (parameter QuotationString), "Quotation" when unset.</summary>
        public static string GetQuotationString()
        {
            var v = Get("QuotationString");
            return string.IsNullOrEmpty(v) ? "Quotation" : v;
        }
    }

    /// <summary>Stored connection text for a linked branch. Nothing here is encoded: the text is handed back
    /// exactly as it was stored (blank stays blank).</summary>
    public static class BranchSecret
    {
        public static string Reveal(string stored)
        {
            return stored;
        }
    }
}

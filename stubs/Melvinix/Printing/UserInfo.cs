// Stand-in for the host program's per-user printers and printer status check (MelvinixPrinting.Classes), with the print-queue query it uses.
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using MelvinixShared;

namespace MelvinixPrinting
{
    /// <summary>Print queues on this machine.</summary>
    public static class PrintQueues
    {
        public static bool IsInstalled(string name)
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().Any(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase))
                && new PrinterSettings { PrinterName = name }.IsValid;
        }

        /// <summary>Under Mono, whether CUPS reports the queue enabled (idle or printing); elsewhere true.</summary>
        public static bool IsEnabled(string name)
        {
            if (Type.GetType("Mono.Runtime") == null || Environment.OSVersion.Platform != PlatformID.Unix) return true;
            var psi = new ProcessStartInfo("lpstat", "-p \"" + name.Replace("\"", "") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            try
            {
                using (var p = Process.Start(psi))
                {
                    var output = p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit(5000);
                    return p.ExitCode == 0 && output.IndexOf("disabled", StringComparison.OrdinalIgnoreCase) < 0
                        && (output.IndexOf("idle", StringComparison.OrdinalIgnoreCase) >= 0 || output.IndexOf("printing", StringComparison.OrdinalIgnoreCase) >= 0);
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No lpstat on this machine: the installed, valid queue is taken as it is.
                return true;
            }
        }
    }
}

namespace MelvinixPrinting.Classes
{
    public enum PrinterState
    {
        Ready,
        Offline,
        NotInstalled,
        NotSet
    }

    public static class PrinterStatusHelper
    {
        /// <summary>Ready only for an installed print queue that is valid and (under CUPS) enabled.</summary>
        public static PrinterState CheckPrinterStatus(string printerName)
        {
            if (string.IsNullOrWhiteSpace(printerName)) return PrinterState.NotSet;
            if (!PrintQueues.IsInstalled(printerName)) return PrinterState.NotInstalled;
            return PrintQueues.IsEnabled(printerName) ? PrinterState.Ready : PrinterState.Offline;
        }
    }

    /// <summary>Each user's own printers (dbo.UserPrinters); the App.config keys A4Printer and LabelPrinter are the defaults.</summary>
    public static class UserInfo
    {
        public static string GetUserA4Printer(string user)
        {
            return Printer(user, 0) ?? ConfigurationManager.AppSettings["A4Printer"] ?? "";
        }

        public static string GetUserLabelPrinter(string user)
        {
            return Printer(user, 1) ?? ConfigurationManager.AppSettings["LabelPrinter"] ?? "";
        }

        private static string Printer(string user, int column)
        {
            var rows = HostDb.QueryMain("SELECT A4Printer, LabelPrinter FROM dbo.UserPrinters WHERE UserName = @u", "@u", (user ?? "").Trim());
            var name = rows.Count == 0 ? null : HostDb.Str(rows[0][column]);
            return string.IsNullOrWhiteSpace(name) ? null : name.Trim();
        }
    }
}

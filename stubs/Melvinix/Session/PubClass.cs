// Stand-in for the host program's session globals (melvinix.PubClass) and its network helper (melvinix.Classes.NETDNS).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace melvinix
{
    /// <summary>The signed-in session: user, default warehouse, rights and site flags. Each value
    /// comes from the App.config appSettings key of the member's name until the sign-in sets it.</summary>
    public static class PubClass
    {
        private static readonly Dictionary<string, object> Set = new Dictionary<string, object>();

        private static object Get(string key)
        {
            lock (Set)
            {
                object v;
                return Set.TryGetValue(key, out v) ? v : null;
            }
        }

        private static void Put(object value, string key)
        {
            lock (Set) Set[key] = value;
        }

        private static string Text(string key)
        {
            return (string)Get(key) ?? ConfigurationManager.AppSettings[key];
        }

        private static bool Flag([CallerMemberName] string key = null)
        {
            var v = Get(key);
            if (v != null) return (bool)v;
            var s = (ConfigurationManager.AppSettings[key] ?? "").Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("yes", StringComparison.OrdinalIgnoreCase);
        }

        private static void SetFlag(bool value, [CallerMemberName] string key = null)
        {
            Put(value, key);
        }

        /// <summary>Signed-in user name (appSettings "UserName").</summary>
        public static string PUserName { get { return Text("UserName"); } set { Put(value ?? "", "UserName"); } }

        /// <summary>User's default warehouse (appSettings "MyDefaultWH").</summary>
        public static string PMyDefaultWH { get { return Text("MyDefaultWH"); } set { Put(value ?? "", "MyDefaultWH"); } }

        public static bool IsMaster { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsJobCardMaster { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsAmendJobCard { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsAssignJobToTech { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsChangeBillingType { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsTechnicianOverride { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsInvoice { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsQuotation { get { return Flag(); } set { SetFlag(value); } }
        public static bool JobCardsNewJobCard { get { return Flag(); } set { SetFlag(value); } }
        public static bool AllowJobcardDispatchToGunSmith { get { return Flag(); } set { SetFlag(value); } }
        public static bool ExternalGunsM { get { return Flag(); } set { SetFlag(value); } }
        public static bool SignaturePadEnabled { get { return Flag(); } set { SetFlag(value); } }
        public static bool MaintenanceJobStatus { get { return Flag(); } set { SetFlag(value); } }
        public static bool Gunsmith { get { return Flag(); } set { SetFlag(value); } }
        public static bool MyBonusM { get { return Flag(); } set { SetFlag(value); } }

        /// <summary>The customer (dbo.Customer.ID) last picked in the maintain screen; 0 = none.</summary>
        public static int CUSTId { get; set; }

        /// <summary>The supplier (dbo.Supplier.ID) last picked in the maintain screen; 0 = none.</summary>
        public static int SUPId { get; set; }
    }
}

namespace melvinix.Classes
{
    /// <summary>Tells whether a database server sits on this machine's network.</summary>
    public static class NETDNS
    {
        /// <summary>The IPv4 address of the server named in a SqlClient connection string's Data Source.</summary>
        public static string GetIPFromConnectionString(string connectionString)
        {
            var host = new SqlConnectionStringBuilder(connectionString).DataSource.Trim();
            if (host.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) host = host.Substring(4);
            host = host.Split(',')[0].Split('\\')[0].Trim();
            if (host == "." || host.Length == 0 || host.Equals("(local)", StringComparison.OrdinalIgnoreCase)) host = "localhost";
            IPAddress ip;
            if (IPAddress.TryParse(host, out ip)) return ip.ToString();
            var addresses = Dns.GetHostAddresses(host);
            return (addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.First()).ToString();
        }

        /// <summary>This machine's first IPv4 address that is up and not loopback (loopback when there is none).</summary>
        public static string GetLocalIP()
        {
            var ip = LocalAddresses().Select(a => a.Address).FirstOrDefault(a => !IPAddress.IsLoopback(a));
            return (ip ?? IPAddress.Loopback).ToString();
        }

        /// <summary>True when the server is this machine or on the same IPv4 subnet as the local address.</summary>
        public static bool CompareIP(string localIp, string serverIp)
        {
            IPAddress local, server;
            if (!IPAddress.TryParse(serverIp, out server) || !IPAddress.TryParse(localIp, out local)) return false;
            if (IPAddress.IsLoopback(server) || server.Equals(local)) return true;
            if (LocalAddresses().Any(a => a.Address.Equals(server))) return true;
            var info = LocalAddresses().FirstOrDefault(a => a.Address.Equals(local));
            IPAddress mask = null;
            try { mask = info == null ? null : info.IPv4Mask; } catch { }
            if (mask == null || mask.Equals(IPAddress.Any)) mask = IPAddress.Parse("255.255.255.0");
            byte[] l = local.GetAddressBytes(), s = server.GetAddressBytes(), m = mask.GetAddressBytes();
            if (l.Length != 4 || s.Length != 4) return false;
            for (int i = 0; i < 4; i++)
                if ((l[i] & m[i]) != (s[i] & m[i])) return false;
            return true;
        }

        private static IEnumerable<UnicastIPAddressInformation> LocalAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
        }
    }
}

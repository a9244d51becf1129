/*
 * Books a job card into a linked gunsmith branch's own database, then reads back its status and
 * detail or pushes build changes to it. The constructor checks the gunsmith and settles on one
 * connection string. Every later call opens a JobCardStore on that string through Remote.
 * BookJobCard draws a job number from the branch's own pool and creates the remote job card. It
 * marks the number used only after the create succeeds, and hands the number back when the create
 * fails.
 */
namespace BralaTia
{
    using MelvinixDataLib;

    using BralaTia.Data;

    using System;
    using System.Data.SqlClient;

    // The bridge to an affiliated gunsmith that is a linked branch: the jobcard handed
    // over is booked straight into that branch's own database, with a job number from its
    // own pool and our buyer account there.
    internal sealed class GunsmithLink
    {
        private readonly GunsmithInfo _gunsmith;
        private readonly string _connectionString;

        // Throws - with the words to show - when the gunsmith isn't linked at all, or there
        // is no connection set up for it.
        public GunsmithLink(GunsmithInfo gunsmith)
        {
            if (gunsmith == null) throw new ArgumentNullException("gunsmith");
            if (!gunsmith.IsLinkedBranch)
                throw new InvalidOperationException(gunsmith.GunsmithTradingName + " isn't a linked Melvinix branch.");

            _gunsmith = gunsmith;
            // the local connection when its server is on this network, the public one
            // otherwise, and whichever one is there if only one is
            _connectionString = BranchSecret.Reveal(ChooseConnection(gunsmith));
            // The chosen string goes through BranchSecret.Reveal. A blank result throws, so a link
            // that is constructed always has a connection string.
            if (string.IsNullOrWhiteSpace(_connectionString))
                throw new InvalidOperationException("There is no connection set up for " + gunsmith.GunsmithTradingName + "'s database.");
        }

        private static string ChooseConnection(GunsmithInfo g)
        {
            // When only one of the two strings is set, it is used without any network check.
            if (string.IsNullOrWhiteSpace(g.ConnectionStringLocal)) return g.ConnectionString;
            if (string.IsNullOrWhiteSpace(g.ConnectionString)) return g.ConnectionStringLocal;
            try
            {
                string serverIp = melvinix.Classes.NETDNS.GetIPFromConnectionString(g.ConnectionStringLocal);
                // The local string is used when this machine's IP matches its server's IP. Any
                // failure in the lookup falls back to the public string.
                return melvinix.Classes.NETDNS.CompareIP(melvinix.Classes.NETDNS.GetLocalIP(), serverIp)
                    ? g.ConnectionStringLocal
                    : g.ConnectionString;
            }
            catch { return g.ConnectionString; }
        }

        private JobCardStore Remote
        {
            // Each access makes a new store. BookJobCard and SendBuild keep theirs in a local, so
            // their calls share one store.
            get { return new JobCardStore(_connectionString); }
        }

        // Books the jobcard into the gunsmith's branch under our buyer account there.
        // Returns the job number it was given there.
        public string BookJobCard(JobCardRecord ours, object detail, CustomerContact endCustomer)
        {
            var remote = Remote;

            // The buyer account must exist at the branch before any job number is drawn.
            var account = remote.GetCustomerContact(_gunsmith.CustomerAccount);
            if (account == null)
                throw new InvalidOperationException("Our customer account " + _gunsmith.CustomerAccount + " doesn't exist in " + _gunsmith.GunsmithTradingName + "'s system.");

            // The branch's number pool is checked first, against the branch's own database.
            NumberPool.CheckPool(NumberPool.PrefixField.Jobcard, NumberPool.NumberField.Jobcard, NumberPool.NumberType.Jobcard, _connectionString);

            string jobNumber;
            int poolNumber;
            using (var conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                // The pool gives "number,pool number" text. For example, "J100, 7" gives job
                // number "J100" and pool number 7, which is later used to cancel or confirm it.
                var pool = NumberPool.GetNextItemNumber(NumberPool.NumberType.Jobcard, conn).Split(',');
                jobNumber = pool[0].Trim();
                poolNumber = Convert.ToInt32(pool[1]);
            }

            try
            {
                var remoteJc = GunsmithRules.RemoteJobCard(ours, _gunsmith, account, jobNumber, endCustomer, DateTime.Now);
                remote.CreateJobCard(remoteJc, GunsmithRules.RemoteDetail(detail, jobNumber), "SYS");
            }
            catch
            {
                // A failed create hands the drawn number back to the pool. A failure in that
                // cancel is ignored, and the create's own exception is rethrown.
                try { NumberPool.CancelPoolNumber(jobNumber, poolNumber, NumberPool.NumberType.Jobcard, _connectionString); } catch { }
                throw;
            }

            using (var conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                // Reached only after the create succeeded, so the pool never marks a number used
                // for a job card that doesn't exist.
                NumberPool.SetAsUsedPoolNumber(poolNumber, NumberPool.NumberType.Jobcard, conn);
            }

            return jobNumber;
        }

        // The job's status in the gunsmith's system, or null when their system doesn't hold
        // the job.
        public string GetStatus(string remoteJobNumber)
        {
            var jc = Remote.GetJobCard(remoteJobNumber);
            // Null when the branch has no such job card.
            return jc == null ? null : jc.Status;
        }

        public object GetDetail(string jobCardType, string remoteJobNumber)
        {
            return Remote.GetDetail(jobCardType, remoteJobNumber);
        }

        // A build's specification, onto their jobcard - allowed only while their jobcard
        // still accepts changes.
        public void SendBuild(string remoteJobNumber, FirearmBuildDetail ours)
        {
            var remote = Remote;
            var their = remote.GetJobCard(remoteJobNumber);
            if (their == null)
                throw new InvalidOperationException("Jobcard " + remoteJobNumber + " isn't in " + _gunsmith.GunsmithTradingName + "'s system any more.");
            // Changes are refused once the branch's status no longer accepts them, as judged by
            // RemoteAcceptsChanges.
            if (!GunsmithRules.RemoteAcceptsChanges(their.Status))
                throw new InvalidOperationException("The gunsmith has started on the build (their jobcard is " + their.Status + "), so it can't be changed from here.");

            // Their existing build detail is used when there is one. Otherwise a detail is built
            // from ours under their job number. Our spec is then copied onto it and saved as
            // "SYS".
            var remoteDetail = remote.GetDetail("GS Firearm Build", remoteJobNumber) as FirearmBuildDetail
                ?? (FirearmBuildDetail)GunsmithRules.RemoteDetail(ours, remoteJobNumber);

            GunsmithRules.CopyBuildSpec(ours, remoteDetail);
            remote.SaveJobCard(their, remoteDetail, "SYS");
        }
    }
}

/*
 * Describes one outside gunsmith: its trading and licence details, the two accounts that tie our
 * books to theirs and, for a linked gunsmith, how to reach its database.
 * GunsmithRules.ValidateGunsmith decides which fields must be filled, and RemoteJobCard falls back
 * on CustomerAccount and CustomerName when no account contact is given.
 */
namespace BralaTia.Data
{
    /// <summary>A firearms gunsmith that jobcards can be sent to.</summary>
    public class GunsmithInfo
    {
        public int ID { get; set; }

        public string GunsmithTradingName { get; set; }
        public string GunsmithLicense { get; set; }
        public string ResponsiblePerson { get; set; }
        public string RespPersonCell { get; set; }
        public string RespPersonID { get; set; }
        public string RespPersonDesignation { get; set; }
        public string GunsmithEMail { get; set; }
        public string GunsmithPlace { get; set; }

        /// <summary>The gunsmith's supplier account.</summary>
        public string SupplierAccount { get; set; }
        public string SupplierName { get; set; }

        /// <summary>What WE are at their end - the customer account they recognise us by.</summary>
        public string CustomerAccount { get; set; }
        public string CustomerName { get; set; }

        public int WebGunSmithID { get; set; }

        /// <summary>They run our software, so a jobcard can be booked straight into their
        /// jobbook over the connection below.</summary>
        public bool IsLinkedBranch { get; set; }
        public string BranchCode { get; set; }
        /// <summary>
        /// ValidateGunsmith accepts a linked gunsmith when either this or ConnectionStringLocal is
        /// filled, so one of the two may stay blank.
        /// </summary>
        public string ConnectionString { get; set; }
        public string ConnectionStringLocal { get; set; }
    }
}

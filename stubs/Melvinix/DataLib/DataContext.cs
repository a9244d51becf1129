// Stand-in for the host program's MelvinixDataLib data context and entities: plain lists loaded over SqlClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MelvinixShared;

namespace MelvinixDataLib
{
    /// <summary>The rows of one table, loaded on first use; new rows wait for SubmitChanges.</summary>
    public class EntityTable<T> : IEnumerable<T>
    {
        private readonly Func<List<T>> _load;
        private readonly Action<SqlConnection, SqlTransaction, T> _insert;
        private List<T> _rows;
        internal readonly List<T> Pending = new List<T>();

        internal EntityTable(Func<List<T>> load, Action<SqlConnection, SqlTransaction, T> insert = null)
        {
            _load = load;
            _insert = insert;
        }

        public void InsertOnSubmit(T entity)
        {
            if (_insert == null) throw new NotSupportedException("Rows can't be added to " + typeof(T).Name + " here.");
            if (entity == null) throw new ArgumentNullException("entity");
            Pending.Add(entity);
        }

        internal void Submit(SqlConnection conn, SqlTransaction tx)
        {
            foreach (var e in Pending) _insert(conn, tx, e);
            if (_rows != null) _rows.AddRange(Pending);
            Pending.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return (_rows ?? (_rows = _load())).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The main database's host tables as lists (LINQ to objects over rows read through SqlClient).</summary>
    public class MelvinixDataContext : IDisposable
    {
        private readonly string _cs;

        public MelvinixDataContext() : this(null) { }

        public MelvinixDataContext(string connectionString)
        {
            _cs = connectionString;
            Customers = new EntityTable<Customer>(() => Load(Customer.Select, Customer.FromRow));
            FATypes = new EntityTable<FAType>(() => Load("SELECT ID, FAType FROM dbo.FAType ORDER BY ID",
                r => new FAType { ID = HostDb.Int(r[0]), FAType1 = HostDb.Str(r[1]) }));
            FAMakes = new EntityTable<FAMake>(() => Load("SELECT ID, Make FROM dbo.FAMake ORDER BY ID",
                r => new FAMake { ID = HostDb.Int(r[0]), Make = HostDb.Str(r[1]) }));
            FAModels = new EntityTable<FAModel>(() => Load("SELECT ID, Brand, Model, IsActive FROM dbo.FAModel ORDER BY ID",
                r => new FAModel { ID = HostDb.Int(r[0]), Brand = HostDb.Str(r[1]), Model = HostDb.Str(r[2]), IsActive = r[3] == null ? (bool?)null : Convert.ToBoolean(r[3]) }),
                (c, tx, m) => m.ID = HostDb.Int(HostDb.Scalar(c, tx,
                    "INSERT INTO dbo.FAModel (Brand, Model, IsActive) VALUES (@b, @m, @a); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    "@b", m.Brand, "@m", m.Model, "@a", m.IsActive)));
            LabelSettings = new EntityTable<LabelSettings>(() => Load("SELECT ID, Label1Width, Label1Height, LogoLabels FROM dbo.LabelSettings ORDER BY ID",
                r => new LabelSettings { ID = HostDb.Int(r[0]), Label1Width = HostDb.Int(r[1]), Label1Height = HostDb.Int(r[2]), LogoLabels = r[3] as byte[] }));
        }

        public EntityTable<Customer> Customers { get; private set; }
        public EntityTable<FAType> FATypes { get; private set; }
        public EntityTable<FAMake> FAMakes { get; private set; }
        public EntityTable<FAModel> FAModels { get; private set; }
        public EntityTable<LabelSettings> LabelSettings { get; private set; }

        /// <summary>Inserts the rows added with InsertOnSubmit, all in one transaction.</summary>
        public void SubmitChanges()
        {
            // Only FAModels takes new rows in this stub, so it is the only table submitted, and
            // with nothing pending no connection is opened.
            if (FAModels.Pending.Count == 0) return;
            using (var conn = HostDb.Open(_cs))
            using (var tx = conn.BeginTransaction())
            {
                FAModels.Submit(conn, tx);
                tx.Commit();
            }
        }

        private List<T> Load<T>(string sql, Func<object[], T> map)
        {
            using (var conn = HostDb.Open(_cs))
                return HostDb.Query(conn, null, sql).Select(map).ToList();
        }

        /// <summary>
        /// Empty in this stub: no connection is held between calls, since Load and SubmitChanges
        /// each open and close their own.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>A customer (dbo.Customer).</summary>
    public class Customer
    {
        internal const string Select = "SELECT ID, CustomerNumber, Title, Initial, CustomerName, Address1, Address2, Address3, Address4, AddressCode, "
            + "TelHomeCode, TelHomeNumber, TelWorkCode, TelWorkNumber, TelFaxCode, TelFaxNumber, TelCellNumber, IdCoNo, EmailAddress FROM dbo.Customer";

        public int ID { get; set; }
        public string CustomerNumber { get; set; }
        public string Title { get; set; }
        public string Initial { get; set; }
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string AddressCode { get; set; }
        public string TelHomeCode { get; set; }
        public string TelHomeNumber { get; set; }
        public string TelWorkCode { get; set; }
        public string TelWorkNumber { get; set; }
        public string TelFaxCode { get; set; }
        public string TelFaxNumber { get; set; }
        public string TelCellNumber { get; set; }
        public string IdCoNo { get; set; }
        public string EmailAddress { get; set; }

        internal static Customer FromRow(object[] r)
        {
            return new Customer
            {
                ID = HostDb.Int(r[0]), CustomerNumber = HostDb.Str(r[1]), Title = HostDb.Str(r[2]), Initial = HostDb.Str(r[3]),
                CustomerName = HostDb.Str(r[4]), Address1 = HostDb.Str(r[5]), Address2 = HostDb.Str(r[6]), Address3 = HostDb.Str(r[7]),
                Address4 = HostDb.Str(r[8]), AddressCode = HostDb.Str(r[9]), TelHomeCode = HostDb.Str(r[10]), TelHomeNumber = HostDb.Str(r[11]),
                TelWorkCode = HostDb.Str(r[12]), TelWorkNumber = HostDb.Str(r[13]), TelFaxCode = HostDb.Str(r[14]), TelFaxNumber = HostDb.Str(r[15]),
                TelCellNumber = HostDb.Str(r[16]), IdCoNo = HostDb.Str(r[17]), EmailAddress = HostDb.Str(r[18])
            };
        }
    }

    /// <summary>A firearm type (dbo.FAType; the column shares the table's name, so the property is FAType1).</summary>
    public class FAType
    {
        public int ID { get; set; }
        public string FAType1 { get; set; }
    }

    /// <summary>A firearm make (dbo.FAMake).</summary>
    public class FAMake
    {
        public int ID { get; set; }
        public string Make { get; set; }
    }

    /// <summary>A firearm model of a make (dbo.FAModel).</summary>
    public class FAModel
    {
        public int ID { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public bool? IsActive { get; set; }
    }

    /// <summary>Label size and logo for label printing (dbo.LabelSettings).</summary>
    public class LabelSettings
    {
        public int ID { get; set; }
        public int Label1Width { get; set; }
        public int Label1Height { get; set; }
        public byte[] LogoLabels { get; set; }
    }

    /// <summary>A firearm licence held by a customer (dbo.CustFALicense).</summary>
    public class CustFALicense
    {
        internal const string Select = "SELECT ID, CustomerNumber, IDNumber, LicenseNumber, SerialNumber, FAType, FAMake, FAModel, FACalibre, "
            + "IssueDate, ExpiryDate FROM dbo.CustFALicense";

        public int ID { get; set; }
        public string CustomerNumber { get; set; }
        public string IDNumber { get; set; }
        public string LicenseNumber { get; set; }
        public string SerialNumber { get; set; }
        public string FAType { get; set; }
        public string FAMake { get; set; }
        public string FAModel { get; set; }
        public string FACalibre { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? ExpiryDate { get; set; }

        internal static CustFALicense FromRow(object[] r)
        {
            return new CustFALicense
            {
                ID = HostDb.Int(r[0]), CustomerNumber = HostDb.Str(r[1]), IDNumber = HostDb.Str(r[2]), LicenseNumber = HostDb.Str(r[3]),
                SerialNumber = HostDb.Str(r[4]), FAType = HostDb.Str(r[5]), FAMake = HostDb.Str(r[6]), FAModel = HostDb.Str(r[7]),
                FACalibre = HostDb.Str(r[8]), IssueDate = HostDb.Date(r[9]), ExpiryDate = HostDb.Date(r[10])
            };
        }

        /// <summary>The licences held by a customer (by customer number, or by ID number when given), newest first.</summary>
        public static List<CustFALicense> ForCustomer(string customerNumber, string idNumber = null)
        {
            return HostDb.QueryMain(Select + " WHERE CustomerNumber = @c OR (@i <> '' AND IDNumber = @i) ORDER BY ID DESC",
                "@c", (customerNumber ?? "").Trim(), "@i", (idNumber ?? "").Trim()).Select(FromRow).ToList();
        }
    }
}

namespace MelvinixCommon
{
    using MelvinixDataLib;

    /// <summary>Customer look-ups.</summary>
    public static class Customers
    {
        /// <summary>The customer with this dbo.Customer.ID, or null.</summary>
        public static Customer GetCustomerByID(int id)
        {
            var rows = HostDb.QueryMain(Customer.Select + " WHERE ID = @id", "@id", id);
            return rows.Count == 0 ? null : Customer.FromRow(rows[0]);
        }
    }
}

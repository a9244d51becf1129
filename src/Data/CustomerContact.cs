/*
 * A plain field bag for a customer's name, ID, address and phone numbers; GunsmithRules reads it
 * to describe the end customer and to fill the billing details on a remote jobcard.
 */
namespace BralaTia.Data
{
    /// <summary>Customer contact details found in the main customer files.</summary>
    public class CustomerContact
    {
        public string CustomerNumber;
        public string Name;
        public string IdNumber;
        public string Address1;
        public string Address2;
        public string Address3;
        public string Address4;
        public string AddressCode;
        public string TelHomeCode;
        public string TelHomeNumber;
        public string TelWorkCode;
        public string TelWorkNumber;
        public string TelFaxCode;
        public string TelFaxNumber;
        public string TelCellNumber;
        public string Email;
    }
}

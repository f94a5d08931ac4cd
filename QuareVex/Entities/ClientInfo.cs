/*
 * Holds one client record as plain settable properties with no serialization attributes or
 * behaviour, so whatever fills it does the mapping itself.
 */
namespace QuareVex.Entities
{
    public class ClientInfo
    {
        public long Id { get; set; }
        public string ClientName { get; set; }
        public int ClientType { get; set; }
        public long CompanyId { get; set; }
        public int ClientStatus { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public long EmployeeId { get; set; }
        public long EnterpriseId { get; set; }
        public string Fax { get; set; }
        public string HomePhone { get; set; }
        /// <summary>
        /// Held as a long, unlike the home, office and fax numbers, which are strings.
        /// </summary>
        public long MobilePhone { get; set; }
        public string NickName { get; set; }
        public string OfficePhone { get; set; }
        public string SpecialTelLine { get; set; }
        public long Title { get; set; }
    }
}

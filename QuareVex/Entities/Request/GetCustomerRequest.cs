/*
 * Declares a customer query message with no filling constructor, so the caller sets User and Body.
 * These use the MessageUser and MessageBody types declared beside it at namespace level rather
 * than nested. ToXML renders it under a message root, and an unset User or Body is omitted.
 */
using System.Xml.Serialization;
using QuareVex.Net;

namespace QuareVex.Entities.Request
{
    [XmlRoot(ElementName = "message", IsNullable = false, Namespace = "")]
    [XmlType(AnonymousType = true)]
    public class GetCustomerRequest : SerializableClass
    {
        [XmlElement("user")]
        public MessageUser User { get; set; }

        [XmlElement("body")]
        public MessageBody Body { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class MessageUser
    {
        [XmlElement("serialid")]
        public int Serialid { get; set; }

        /// <summary>
        /// A long here, whereas the request classes with nested user types hold the mobile code as
        /// a string.
        /// </summary>
        [XmlElement("mobilecode")]
        public long MobileCode { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }

        [XmlElement("command")]
        public string Command { get; set; }

        [XmlElement("business")]
        public string Business { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class MessageBody
    {
        [XmlElement("employeeId")]
        public long EmployeeId { get; set; }

        /// <summary>
        /// These filters are object-typed. A null one is omitted, and a set value is written with
        /// an xsi:type attribute naming its runtime type, so a string gives xsi:type="xsd:string".
        /// </summary>
        [XmlElement("phone")]
        public object Phone { get; set; }

        [XmlElement("groupName")]
        public object GroupName { get; set; }

        [XmlElement("clientStatus")]
        public int ClientStatus { get; set; }

        [XmlElement("queryStart")]
        public int QueryStart { get; set; }

        [XmlElement("companyName")]
        public object CompanyName { get; set; }

        [XmlElement("clientId")]
        public int ClientId { get; set; }

        [XmlElement("employeeName")]
        public object EmployeeName { get; set; }

        [XmlElement("groupId")]
        public int GroupId { get; set; }

        [XmlElement("companyid")]
        public long Companyid { get; set; }

        [XmlElement("shareLevel")]
        public int ShareLevel { get; set; }

        [XmlElement("queryEnd")]
        public int QueryEnd { get; set; }

        [XmlElement("clientName")]
        public object ClientName { get; set; }

        [XmlElement("clientType")]
        public int ClientType { get; set; }
    }
}

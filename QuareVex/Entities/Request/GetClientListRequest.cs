/*
 * Builds the XML client-list query, a message root with user and body elements sent under command
 * OAClientQueryReq. The constructor sets the employee and company ids, the start and end window,
 * clientStatus and shareLevel of -1, a fixed clientType of 2 and a random serial id. The string
 * filters in the body (phone, group, company, employee and client names) stay null and are left
 * out of the XML. The int fields clientId and groupId are still written as 0.
 */
using System;
using System.Xml.Serialization;
using QuareVex.Net;

namespace QuareVex.Entities.Request
{
    [XmlRoot(ElementName = "message", IsNullable = false, Namespace = "")]
    [XmlType(AnonymousType = true)]
    public class GetClientListRequest : SerializableClass
    {
        /// <summary>
        /// Public parameterless constructor for XmlSerializer. It leaves User and Body null, so a
        /// message built this way has no user or body elements.
        /// </summary>
        public GetClientListRequest()
        {

        }

        public GetClientListRequest(string mobileCode, long employeeId, long companyId, int start, int end)
        {
            var random = new Random();
            User = new messageUser
            {
                Serialid = random.Next(),
                MobileCode = mobileCode,
                Type = "pda",
                Command = "OAClientQueryReq",
                Business = "XN"
            };
            Body = new messageBody
            {
                EmployeeId = employeeId,
                ClientStatus = -1,
                QueryStart = start,
                QueryEnd = end,
                ShareLevel = -1,
                Companyid = companyId,
                ClientType = 2
            };
        }

        [XmlElement("user")]
        public messageUser User { get; set; }

        [XmlElement("body")]
        public messageBody Body { get; set; }

        [XmlType(AnonymousType = true)]
        public class messageUser
        {
            [XmlElement("serialid")]
            public int Serialid { get; set; }

            [XmlElement("mobilecode")]
            public string MobileCode { get; set; }

            [XmlElement("type")]
            public string Type { get; set; }

            [XmlElement("command")]
            public string Command { get; set; }

            [XmlElement("business")]
            public string Business { get; set; }
        }

        [XmlType(AnonymousType = true)]
        public class messageBody
        {
            [XmlElement("employeeId")]
            public long EmployeeId { get; set; }

            /// <summary>
            /// Setting any of these string filters makes its element appear, and leaving it null
            /// leaves the element out.
            /// </summary>
            [XmlElement("phone")]
            public string Phone { get; set; }

            [XmlElement("groupName")]
            public string GroupName { get; set; }

            [XmlElement("clientStatus")]
            public int ClientStatus { get; set; }

            [XmlElement("queryStart")]
            public int QueryStart { get; set; }

            [XmlElement("companyName")]
            public string CompanyName { get; set; }

            /// <summary>
            /// Declared as int here, while GetClientInfoRequest carries clientId as a long.
            /// </summary>
            [XmlElement("clientId")]
            public int ClientId { get; set; }

            [XmlElement("employeeName")]
            public string EmployeeName { get; set; }

            [XmlElement("groupId")]
            public int GroupId { get; set; }

            [XmlElement("companyid")]
            public long Companyid { get; set; }

            [XmlElement("shareLevel")]
            public int ShareLevel { get; set; }

            [XmlElement("queryEnd")]
            public int QueryEnd { get; set; }

            [XmlElement("clientName")]
            public string ClientName { get; set; }

            [XmlElement("clientType")]
            public int ClientType { get; set; }
        }
    }
}

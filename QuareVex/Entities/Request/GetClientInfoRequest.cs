/*
 * Builds the XML query for one client, using the same OAClientQueryReq command as the list request
 * but with the client id set. The user part carries a random serial id, the mobile code and fixed
 * type and business values. The body passes the employee and company ids, the start and end query
 * bounds and clientId, with shareLevel and clientStatus at -1 and reqMode and clientType at 0.
 * SerializableClass.ToXML renders it under a message root with no namespace.
 */
using System;
using System.Xml.Serialization;
using QuareVex.Net;

namespace QuareVex.Entities.Request
{
    [XmlRoot(ElementName = "message", IsNullable = false, Namespace = "")]
    [XmlType(AnonymousType = true)]
    public class GetClientInfoRequest : SerializableClass
    {
        /// <summary>
        /// Kept for XmlSerializer, which needs a public parameterless constructor. It leaves User
        /// and Body null.
        /// </summary>
        public GetClientInfoRequest()
        {

        }

        /// <summary>
        /// start and end go straight into queryStart and queryEnd without checks.
        /// </summary>
        public GetClientInfoRequest(string mobileCode, long employeeId, long companyId, long clientId,
            int start, int end)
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
            // Every int in the body is written even when it is 0, since XmlSerializer writes
            // value-type properties regardless of their value.
            Body = new messageBody
            {
                EmployeeId = employeeId,
                Companyid = companyId,
                ShareLevel = -1,
                ClientStatus = -1,
                QueryStart = start,
                QueryEnd = end,
                ReqMode = 0,
                ClientId = clientId,
                ClientType = 0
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

            [XmlElement("companyid")]
            public long Companyid { get; set; }

            [XmlElement("shareLevel")]
            public int ShareLevel { get; set; }

            [XmlElement("clientStatus")]
            public int ClientStatus { get; set; }

            [XmlElement("queryEnd")]
            public int QueryEnd { get; set; }

            [XmlElement("queryStart")]
            public int QueryStart { get; set; }

            [XmlElement("reqMode")]
            public int ReqMode { get; set; }

            [XmlElement("clientId")]
            public long ClientId { get; set; }

            [XmlElement("clientType")]
            public int ClientType { get; set; }
        }
    }
}

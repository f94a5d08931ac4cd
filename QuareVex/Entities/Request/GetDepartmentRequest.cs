/*
 * Builds the XML department query for one company under command OAQueryDepartmentReq. departId is
 * fixed at 0, and the start and end bounds pass through unchanged, alongside the usual random
 * serial id, mobile code, pda type and XN business. Its root is declared with XmlRoot("message")
 * only, and ToXML still writes it without namespace declarations.
 */
using System;
using System.Xml.Serialization;
using QuareVex.Net;

namespace QuareVex.Entities.Request
{
    [XmlRoot("message")]
    public class GetDepartmentRequest : SerializableClass
    {
        /// <summary>
        /// Public parameterless constructor required by XmlSerializer. It leaves User and Body
        /// null.
        /// </summary>
        public GetDepartmentRequest()
        {

        }

        public GetDepartmentRequest(string mobileCode, long companyId, int start, int end)
        {
            var random = new Random();
            User = new MessageUser
            {
                Serialid = random.Next(),
                MobileCode = mobileCode,
                Type = "pda",
                Command = "OAQueryDepartmentReq",
                Business = "XN"
            };
            Body = new MessageBody()
            {
                DepartId = 0,
                CompanyId = companyId,
                QueryStart = start,
                QueryEnd = end
            };
        }

        [XmlElement("user")]
        public MessageUser User { get; set; }

        [XmlElement("body")]
        public MessageBody Body { get; set; }

        public class MessageUser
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

        public class MessageBody
        {
            [XmlElement("departId")]
            public int DepartId { get; set; }

            [XmlElement("companyid")]
            public long CompanyId { get; set; }

            /// <summary>
            /// Object-typed and never set by the constructor, so it stays null and is omitted from
            /// the XML.
            /// </summary>
            [XmlElement("departName")]
            public object DepartName { get; set; }

            [XmlElement("queryEnd")]
            public int QueryEnd { get; set; }

            [XmlElement("queryStart")]
            public int QueryStart { get; set; }
        }
    }
}

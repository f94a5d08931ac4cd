/*
 * Describes the paged reply that lists clients for the current line, read by XmlSerializer from a
 * message root with user and body elements. It mirrors the single-client reply, except that the
 * body maps each repeated clients element to one entry of an array. Elements are matched by plain
 * name in the empty namespace.
 */
using System;
using System.Xml.Serialization;
namespace QuareVex.Entities.Response
{

    #pragma warning disable 1591

    /// <summary>
    /// 获取当前外线的客户列表分页，返回消息格式。
    /// </summary>
    [XmlRoot("message",  Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class GetClientListResponse
    {
        /// <summary>
        /// Warning 1591, switched off above, is not restored in this file.
        /// </summary>
        [XmlElement("user")]
        public MessageUser User { get; set; }

        [XmlElement("body")]
        public MessageBody Body { get; set; }

        [XmlType(AnonymousType = true)]
        public class MessageUser
        {
            [XmlElement("time", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Time { get; set; }

            [XmlElement("command", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Command { get; set; }

            /// <summary>
            /// IsResult is an integer element here; non-numeric text fails deserialization.
            /// </summary>
            [XmlElement("isresult", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int IsResult { get; set; }

            /// <summary>
            /// mobilecode is read as a long, so only integer text is accepted.
            /// </summary>
            [XmlElement("mobilecode", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long MobileCode { get; set; }

            [XmlElement("type", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Type { get; set; }

            [XmlElement("business", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Business { get; set; }

            [XmlElement("serialid", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long Serialid { get; set; }
        }

        [XmlType(AnonymousType = true)]
        public class MessageBody
        {
            [XmlElement("result", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Result { get; set; }

            [XmlElement("cause", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Cause { get; set; }

            /// <summary>
            /// Count is read from its own element; nothing here compares it with the length of
            /// Clients.
            /// </summary>
            [XmlElement("count", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Count { get; set; }
           
            /// <summary>
            /// With XmlElement on an array there is no wrapper: each clients element directly under
            /// body becomes one array item, in document order, so three clients elements give a
            /// three-item array.
            /// </summary>
            [XmlElement("clients", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public MessageBodyClients[] Clients { get; set; }
        }

        /// <summary>
        /// One client record; missing numeric children stay 0 and missing text children stay null.
        /// </summary>
        [XmlType(AnonymousType = true)]
        public class MessageBodyClients
        {
            /// <summary>
            /// The id fields are 64-bit and must hold integer text, or reading the message fails.
            /// </summary>
            [XmlElement("companyId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long CompanyId { get; set; }

            [XmlElement("employeeId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long EmployeeId { get; set; }

            [XmlElement("clientId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long ClientId { get; set; }

            /// <summary>
            /// clientType and clientStatus are kept as raw integers, with no mapping to named
            /// values.
            /// </summary>
            [XmlElement("clientType", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int ClientType { get; set; }

            [XmlElement("clientName", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ClientName { get; set; }

            [XmlElement("companyName", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string CompanyName { get; set; }

            [XmlElement("title", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Title { get; set; }

            /// <summary>
            /// Contact numbers are strings, so formatting such as leading zeros, spaces or a plus
            /// sign survives as received.
            /// </summary>
            [XmlElement("mobilePhone", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string MobilePhone { get; set; }

            [XmlElement("officePhone", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OfficePhone { get; set; }

            [XmlElement("homePhone", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string HomePhone { get; set; }

            [XmlElement("fax", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Fax { get; set; }

            [XmlElement("email", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Email { get; set; }

            [XmlElement("clientStatus", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int ClientStatus { get; set; }

            [XmlElement("nickName", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NickName { get; set; }

            /// <summary>
            /// specialTelLine is a string, so its text is kept exactly as sent.
            /// </summary>
            [XmlElement("specialTelLine", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SpecialTelLine { get; set; }

            /// <summary>
            /// enterpriseId is the last field in declaration order and also requires integer text.
            /// </summary>
            [XmlElement("enterpriseId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long EnterpriseId { get; set; }
        }
    }
}

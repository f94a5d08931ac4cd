/*
 * Describes the reply that returns client details for the current line, read by XmlSerializer from
 * a message root with user and body elements. The header repeats the command, the device code, the
 * serial id and a result flag. The body carries a result code, a cause text, a count and a single
 * clients element mapped to one MessageBodyClients object. Every element is declared unqualified
 * with an empty namespace, so the reader matches plain element names.
 */
using System;

using System .Xml .Serialization ;
namespace QuareVex.Entities.Response
{
    #pragma warning disable 1591

    /// <remarks>
    ///<para>获取当前外线的所有客户返回消息格式。</para>
    /// </remarks>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot("message", Namespace = "", IsNullable = false)]
    public class GetClientInfoResponse
    {
        /// <summary>
        /// Warning 1591 about missing XML doc comments is switched off above and never restored, so
        /// it stays off for the rest of the file.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("user")]
        public MessageUser User { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("body")]
        public MessageBody Body { get; set; }

        [System.Xml.Serialization.XmlType(AnonymousType = true)]
        public class MessageUser
        {

            [System.Xml.Serialization.XmlElementAttribute("time", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Time { get; set; }


            [System.Xml.Serialization.XmlElementAttribute("command", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Command { get; set; }


            /// <summary>
            /// IsResult is an int here; text that is not an integer makes deserialization throw.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("isresult", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int IsResult { get; set; }


            /// <summary>
            /// MobileCode is parsed as a long, so the mobilecode element must hold only an integer;
            /// a code with letters or a hyphen makes deserialization fail.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("mobilecode", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long MobileCode { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("type", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Type { get; set; }


            [System.Xml.Serialization.XmlElementAttribute("business", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Business { get; set; }

            /// <summary>
            /// Serialid is a long, so it accepts every int serial id that a request generates.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("serialid", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long Serialid { get; set; }
        }

        [System.Xml.Serialization.XmlType(AnonymousType = true)]
        public class MessageBody
        {

            [System.Xml.Serialization.XmlElementAttribute("result", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Result { get; set; }


            [System.Xml.Serialization.XmlElementAttribute("cause", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Cause { get; set; }


            /// <summary>
            /// Count is read from its own element and is not derived from the clients data; the
            /// clients element maps to a single object here, not a list.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("count", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Count { get; set; }
            /// <summary>
            /// If no clients element is present, Clients stays null, so callers must check it
            /// before reading its fields.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("clients", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public MessageBodyClients Clients { get; set; }
        }

        /// <summary>
        /// Each field maps to a child of the clients element; absent numeric children stay 0 and
        /// absent text children stay null.
        /// </summary>
        [System.Xml.Serialization.XmlType(AnonymousType = true)]
        public class MessageBodyClients
        {

            /// <summary>
            /// The id fields are longs and must hold integer text.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("companyId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long CompanyId { get; set; }


            [System.Xml.Serialization.XmlElementAttribute("employeeId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long EmployeeId { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("clientId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long ClientId { get; set; }

            /// <summary>
            /// ClientType and ClientStatus are plain ints; this class does not interpret their
            /// values.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("clientType", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int ClientType { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("clientName", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ClientName { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("companyName", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string CompanyName { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("title", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Title { get; set; }

            /// <summary>
            /// Phone, fax and email values stay strings, so leading zeros or plus signs in numbers
            /// are kept as received.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("mobilePhone", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string MobilePhone { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("officePhone", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OfficePhone { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("homePhone", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string HomePhone { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("fax", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Fax { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("email", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Email { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("clientStatus", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int ClientStatus { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("nickName", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NickName { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("specialTelLine", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SpecialTelLine { get; set; }

            /// <summary>
            /// EnterpriseId is read like the other ids, as a 64-bit integer.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("enterpriseId", Namespace = "", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long EnterpriseId { get; set; }
        }
    }
}

/*
 * Describes the reply to a department query, read by XmlSerializer from a message root with user
 * and body elements. The body carries count and current values, a result code, a cause text and
 * one array entry per departs element. Unlike the client replies, the nested classes have no
 * XmlType attribute and the root sets no namespace, which leaves matching by plain, unqualified
 * element names unchanged. Warning 1591 about missing docs is switched off for these types and
 * restored at the end.
 */
using System;
using System.Xml.Serialization;


namespace QuareVex.Entities.Response
{
    #pragma warning disable 1591

    /// <remarks>
    /// 9.0.	查询部门返回消息格式
    /// </remarks>
    [System.Xml.Serialization.XmlRoot("message")]
    public class GetDepartmentResponse
    {
        [System.Xml.Serialization.XmlElementAttribute("user")]
        public MessageUser User { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("body")]
        public MessageBody Body { get; set; }

        public class MessageUser
        {

            [System.Xml.Serialization.XmlElementAttribute("time", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Time { get; set; }


            [System.Xml.Serialization.XmlElementAttribute("command", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Command { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("isresult", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int IsResult { get; set; }

            /// <summary>
            /// Here mobilecode is a string, so any text, hyphens included, is accepted.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("mobilecode", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string MobileCode { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Type { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("business", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Business { get; set; }

            /// <summary>
            /// Serialid is an int, so a value above int.MaxValue makes deserialization fail; serial
            /// ids made by Random.Next always fit.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("serialid", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Serialid { get; set; }
        }

        public class MessageBody
        {

            /// <summary>
            /// Count and Current are read as given; nothing here derives either of them from the
            /// Departs array.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("count", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Count { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("current", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Current { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int Result { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("cause", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Cause { get; set; }

            /// <summary>
            /// Each departs element directly under body becomes one array item in document order,
            /// with no wrapper element.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("departs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public MessageBodyDeparts[] Departs { get; set; }
        }

        public class MessageBodyDeparts
        {

            [System.Xml.Serialization.XmlElementAttribute("companyId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long CompanyId { get; set; }


            [System.Xml.Serialization.XmlElementAttribute("departId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long DepartId { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("departVasId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long DepartVasId { get; set; }

            /// <summary>
            /// DepartLevel and OrderNo are ints; non-numeric text in either fails the whole
            /// message.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("departLevel", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int DepartLevel { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("departName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DepartName { get; set; }

            /// <summary>
            /// ParentDepart is a string while DepartId is a long, so a parent reference is kept as
            /// raw text and has to be parsed before it can be compared with ids.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("parentDepart", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ParentDepart { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("orderNo", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int OrderNo { get; set; }
        }
    }

    #pragma warning restore 1591
}

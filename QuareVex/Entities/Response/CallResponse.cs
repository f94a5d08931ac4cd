/*
 * Describes the reply to a callback request as XmlSerializer reads it: a user header with routing
 * and status fields, and a body holding a numeric result and a cause text.
 */
using System;
using System.Xml.Serialization;

namespace QuareVex.Entities.Response
{
    /// <summary>
    /// 回拨请求, 把外线回拨到主叫上的响应实体
    /// </summary>
    [XmlRoot("message", Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class CallResponse
    {
        [XmlElement("body")]
        public MessageBody Body { get; set; }
        [XmlElement("user")]
        public MessageUser User { get; set; }


        [XmlType(AnonymousType = true)]
        public class MessageUser
        {
            [XmlElement("business")]
            public string Business { get; set; }

            [XmlElement("command")]
            public string Command { get; set; }

            /// <summary>
            /// XmlSerializer reads this as an XML boolean, so only true, false, 1 or 0 are
            /// accepted; any other text makes deserialization throw.
            /// </summary>
            [XmlElement("isresult")]
            public bool IsResult { get; set; }

            [XmlElement("level")]
            public int Level { get; set; }

            [XmlElement("mobilecode")]
            public string MobileCode { get; set; }

            [XmlElement("param2")]
            public int Param2 { get; set; }

            [XmlElement("serialid")]
            public long SerialId { get; set; }

            [XmlElement("time")]
            public string Time { get; set; }

            [XmlElement("type")]
            public string Type { get; set; }
        }

        [XmlType(AnonymousType = true)]
        public class MessageBody
        {
            [XmlElement("cause")]
            public string Cause { get; set; }

            /// <summary>
            /// A missing result element leaves Result at 0, and a missing cause leaves Cause null,
            /// so a 0 here cannot be told apart from an absent value.
            /// </summary>
            [XmlElement("result")]
            public int Result { get; set; }
        }
    }
}

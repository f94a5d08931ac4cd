/*
 * Builds the XML call-out message, a message root holding user and body elements, which
 * SerializableClass.ToXML turns into text. The user part fixes the command, the business and the
 * pda type and takes a random serial id. The body names the caller by employee id and the callee
 * by calledParam, read according to calledType. The three static values are the offered calledType
 * codes.
 */
using System;
using System.Xml.Serialization;
using QuareVex.Net;

namespace QuareVex.Entities.Request
{
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "message", IsNullable = false, Namespace = "")]
    public class CallRequest : SerializableClass
    {
        public static readonly int STAFF_CALL_TYPE = 1;
        public static readonly int CLIENT_CALL_TYPE = 2;
        public static readonly int CALLOUT_CALL_TYPE = 7;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the type. This one
        /// leaves User and Body null.
        /// </summary>
        public CallRequest()
        {
        }

        public CallRequest(string mobileCode, long callerId, string calledParam, int calledType)
        {
            // Random.Next returns a value from 0 up to, but not including, int.MaxValue.
            var random = new Random();
            User = new MessageUser
            {
                SerialId = random.Next(),
                MobileCode = mobileCode,
                Type = "pda",
                Command = "XNEmployeeCallOutReq",
                Business = "XN"
            };
            // CallerParamType is fixed at 1 whatever the arguments.
            Body = new MessageBody()
            {
                CallerId = callerId,
                CallerParamType = 1,
                CalledType = calledType,
                CalledParam = calledParam
            };
        }

        [XmlElement("user")]
        public MessageUser User { get; set; }

        [XmlElement("body")]
        public MessageBody Body { get; set; }

        [XmlType(AnonymousType = true)]
        public class MessageUser
        {
            [XmlElement("serialid")]
            public int SerialId { get; set; }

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
        public class MessageBody
        {
            [XmlElement("calledType")]
            public int CalledType { get; set; }

            [XmlElement("callerID")]
            public long CallerId { get; set; }

            [XmlElement("callerParamType")]
            public int CallerParamType { get; set; }

            [XmlElement("calledParam")]
            public string CalledParam { get; set; }
        }
    }
}

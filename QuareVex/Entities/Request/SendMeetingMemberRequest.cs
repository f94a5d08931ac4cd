/*
 * Builds the XML message that adds members to a booked meeting. The full constructor joins the
 * device code and the extension with a hyphen and sets the fixed header values "pda",
 * "XNMTNewPreMember1Req" and "XNMT". It fills a body with the meeting, company and employee ids, a
 * send flag and the member list as one string. Several properties map to element names that differ
 * from their own, so the attribute values, not the property names, decide what appears in the XML.
 */
using System;
using QuareVex.Net;
using System.Xml.Serialization;


namespace QuareVex.Entities.Request
{
    /// <summary>
    /// 向预约会议中添加成员
    /// </summary>
    [XmlRoot("message", Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class SendMeetingMemberRequest : SerializableClass
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; User and Body stay null.
        /// </summary>
        public SendMeetingMemberRequest()
        {
            
        }


        public SendMeetingMemberRequest(string mobileCode, string ext, long meetingId, long companyId, long employeeId,int sendMsg,string meetingMemberString)
        {
            var random = new Random();

            User = new messageUser
                       {
                           Serialid = random.Next(),
                           MobileCode = mobileCode + "-" + ext,
                           Type = "pda",
                           Command = "XNMTNewPreMember1Req",
                           Business = "XNMT"
                       };

            // IsLast is always 1 from this constructor, and meetingMemberString is passed through
            // untouched, so its format is whatever the caller built.
            Body = new messageBody {
                                    SendMsg =sendMsg,
                                    IsLast = 1,
                                    PId =meetingId,
                                    CId =companyId,
                                    EId =employeeId,
                                    Str =meetingMemberString
                                   };
        }

        [XmlElement("user")]
        public messageUser User { get; set; }

        [XmlElement("body")]
        public messageBody Body { get; set; }

        [XmlType(AnonymousType = true)]
        public class messageUser
        {
            /// <summary>
            /// [可选]流水号，不同于发信消息的 guid 消息标识, 发信方不需要赋值，Sender进行生成和赋值（同一次连接相同）。
            /// </summary>
            [XmlElement("serialid")]
            public int Serialid { get; set; }
            /// <summary>
            /// [必填]设备编号，唯一实例ID
            /// </summary>
            [XmlElement("mobilecode")]
            public string MobileCode { get; set; }
            /// <summary>
            /// [必填]talkdesk，pda,web，点子助手等
            /// </summary>
            [XmlElement("type")]
            public string Type { get; set; }
            /// <summary>
            /// [必须]by command进行区分
            /// </summary>
            [XmlElement("command")]
            public string Command { get; set; }

            /// <summary>
            /// [填写业务简称]	APP商务名称简写，具体可以查看附xls文件	CRMTD：一点通、CRM：CRM系统、PDM：小区管理系统、DD：跟单系统	业务为必填，不区分大小写
            /// </summary>
            [XmlElement("business")]
            public String Business { get; set; }
        }

        [XmlType(AnonymousType = true)]
        public class messageBody
        {
            /// <summary>
            /// SendMsg is written under the element name sNs, not under its own name.
            /// </summary>
            [XmlElement("sNs")]
            public int SendMsg { get; set; }
            [XmlElement("isLast")]
            public int IsLast { get; set; }
            /// <summary>
            /// PId holds the meetingId argument, CId the company id and EId the employee id.
            /// </summary>
            [XmlElement("pId")]
            public long PId { get; set; }
            /// <summary>
            /// Str is written as element text; XmlSerializer escapes characters such as &lt; and
            /// &amp; in it.
            /// </summary>
            [XmlElement("str")]
            public string Str { get; set; }
            [XmlElement("cId")]
            public long CId { get; set; }
            [XmlElement("eId")]
            public long EId { get; set; }
        }
    }
}

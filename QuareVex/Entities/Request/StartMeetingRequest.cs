/*
 * Builds the XML message that starts a previously booked meeting. The full constructor joins the
 * device code and the extension with a hyphen and sets the fixed header values "pda",
 * "XNMTStartPreMeetingReq" and "XNMT". It puts the employee, company and meeting ids in the body,
 * and the meeting id goes to the preId element.
 */
using System;
using QuareVex.Net;
using System.Xml.Serialization;

namespace QuareVex.Entities.Request
{
    /// <summary>
    /// 开始会议 OA专有接口
    /// </summary>
    [XmlRoot("message", Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class StartMeetingRequest : SerializableClass
    {
        /// <summary>
        /// Kept for XmlSerializer, which needs a public parameterless constructor.
        /// </summary>
        public StartMeetingRequest()
        {
            
        }


        public StartMeetingRequest(string mobileCode, string ext, long employeeId, long companyId, long meetingId)
        {
            // Next() gives a value from 0 up to int.MaxValue - 1, which fits the int SerialId.
            var random = new Random();

            // With mobileCode "D9" and ext "12", the header's mobilecode becomes "D9-12".
            User = new messageUser
                       {
                           SerialId = random.Next(),
                           MobileCode = mobileCode + "-" + ext,
                           Type = "pda",
                           Command = "XNMTStartPreMeetingReq",
                           Business = "XNMT"
                       };

            // meetingId is stored as PreId; the body is written in declared order: employeeId,
            // companyid, preId.
            Body = new messageBody
                       {
                           EmployeeId = employeeId,
                           CompanyId = companyId,
                           PreId =meetingId
                       };
        }

        [XmlElement("user")]
        public messageUser User { get; set; }

        [XmlElement("body")]
        public messageBody Body { get; set; }

        /// <summary>
        /// The header fields are written in the order serialid, mobilecode, type, command,
        /// business.
        /// </summary>
        [XmlType(AnonymousType = true)]
        public class messageUser
        {
            /// <summary>
            /// [可选]流水号，不同于发信消息的 guid 消息标识, 发信方不需要赋值，Sender进行生成和赋值（同一次连接相同）。
            /// </summary>
            [XmlElement("serialid")]
            public int SerialId { get; set; }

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
            [XmlElement("employeeId")]
            public long EmployeeId { get; set; }

            [XmlElement("companyid")]
            public long CompanyId { get; set; }

            [XmlElement("preId")]
            public long PreId { get; set; }
        }
    }
}

/*
 * Builds the XML message that books a scheduled meeting for an employee of a company. The full
 * constructor joins the device code and the extension with a hyphen and sets the fixed header
 * values "pda", "XNMTNewPreReq" and "XNMT". It then fills the body with the booking details. The
 * meeting time is held as a DateTime in PreTime, which the serializer skips. It reaches the XML
 * only through PreTimeString, which formats the time on write and parses it back on read.
 */
using System;
using QuareVex.Net;
using System.Xml.Serialization;

namespace QuareVex.Entities.Request
{
    /// <summary>
    /// 获取预约会议 OA专有接口
    /// </summary>
    [XmlRoot("message", Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class GetMeetingIdRequest : SerializableClass
    {
        /// <summary>
        /// Used by XmlSerializer when reading a message; PreTime stays DateTime.MinValue until the
        /// preTime element sets it through PreTimeString.
        /// </summary>
        public GetMeetingIdRequest()
        {
            
        }


        public GetMeetingIdRequest(string mobileCode, string ext, int preType, long employeeId, long companyId, int totalMember, string meetingPassword, DateTime meetingTime)
        {
            var random = new Random();

            User = new MessageUser
                       {
                           MobileCode = mobileCode + "-" + ext,
                           SerialId = random.Next(),
                           Type = "pda",
                           Command = "XNMTNewPreReq",
                           Business = "XNMT"
                       };

            // AcceptType is always 1 and MeetingDesc is an empty string here; XmlSerializer writes
            // an empty string as an empty meetingDesc element, whereas a null would leave the
            // element out.
            Body = new MessageBody {
                                       PreType = preType,
                                       EmployeeId = employeeId,
                                       Companyid = companyId,
                                       TotalMember = totalMember,
                                       AcceptType = 1, 
                                       MeetingPwd = meetingPassword,
                                       MeetingDesc = String.Empty,
                                       PreTime = meetingTime
                                   };
        }

        [XmlElement("user")]
        public MessageUser User { get; set; }

        [XmlElement("body")]
        public MessageBody Body { get; set; }

        [XmlType(AnonymousType = true)]
        public class MessageUser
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
        public class MessageBody
        {
            [XmlElement("preType")]
            public int PreType { get; set; }

            [XmlElement("employeeId")]
            public long EmployeeId { get; set; }
            
            [XmlElement("companyid")]
            public long Companyid { get; set; }

            [XmlElement("totalMember")]
            public int TotalMember { get; set; }

            [XmlElement("acceptType")]
            public int AcceptType { get; set; }

            [XmlElement("meetingPwd")]
            public string MeetingPwd { get; set; }

            [XmlElement("meetingDesc")]
            public string MeetingDesc { get; set; }

            /// <summary>
            /// Excluded from XML so the time is serialized only once, in the fixed text form that
            /// PreTimeString produces.
            /// </summary>
            [XmlIgnore]
            public DateTime PreTime { get; set; }

            /// <summary>
            /// XmlSerializer calls the getter when writing and the setter with the element text
            /// when reading, so this string property is the only path between the preTime element
            /// and PreTime.
            /// </summary>
            [XmlElement("preTime")]
            public string PreTimeString {
                get
                {
                    // This produces a 24-hour timestamp without a zone, for example 2:05:09 PM
                    // gives "14:05:09" in "yyyy-MM-dd HH:mm:ss", in the Gregorian calendar and
                    // with ':' whatever the device's culture.
                    return PreTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    // DateTime.Parse throws a FormatException on text it cannot read, so a bad
                    // preTime value fails the whole deserialization.
                    PreTime = DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                }
            }

        }


        
    }
}

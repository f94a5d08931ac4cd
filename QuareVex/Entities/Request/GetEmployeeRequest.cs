/*
 * Builds the XML message that requests a range of members of one department. The full constructor
 * sets a header with a random serial id, the device code and the fixed values "pda",
 * "OAWAPQueryEmployeeReq" and "XN". It also sets a body with the department id, the company id and
 * the start and end bounds of the query. XmlSerializer emits the message root with user first and
 * body second.
 */
using System;
using QuareVex.Net;
using System.Xml.Serialization;


namespace QuareVex.Entities.Request
{
    /// <summary>
    /// 抬头和用户信息
    /// 查询部门成员请求
    /// </summary>
    [XmlRoot("message", Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class GetEmployeeRequest : SerializableClass
    {
        /// <summary>
        /// Required by XmlSerializer for deserialization; both User and Body remain null until they
        /// are set.
        /// </summary>
        public GetEmployeeRequest()
        {
            
        }


        /// <summary>
        /// start and end pass straight through with no check, so a start greater than end, or
        /// negative values, are sent unchanged.
        /// </summary>
        public GetEmployeeRequest(string mobileCode,long departId, long companyId,int start,int end)
        {
            var random = new Random();

            User = new MessageUser
                       {
                           Serialid = random.Next(),
                           MobileCode = mobileCode,
                           Type = "pda",
                           Command = "OAWAPQueryEmployeeReq",
                           Business = "XN"
                       };

            // QueryStart is assigned here before QueryEnd, but XmlSerializer writes elements in
            // property declaration order, so the body comes out as departId, companyid, queryEnd,
            // queryStart.
            Body = new MessageBody {
                                   DepartId = departId,
                                   CompanyId =companyId,
                                   QueryStart = start,
                                   QueryEnd = end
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
            /// [必须]command进行区分, 见接口文档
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
            [XmlElement("departId")]
            public long DepartId { get; set; }
            [XmlElement("companyid")]
            public long CompanyId { get; set; }
            [XmlElement("queryEnd")]
            public int QueryEnd { get; set; }
            [XmlElement("queryStart")]
            public int QueryStart { get; set; }
        }
    }
}

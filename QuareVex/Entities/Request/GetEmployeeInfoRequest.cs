/*
 * Builds the XML message that asks for one employee's record by employee id and company id. The
 * full constructor fills a user header with a random serial id, the caller's device code and the
 * fixed values "pda", "OAQueryEmployeesReq" and "XN", then a body holding the two ids.
 * XmlSerializer turns the object into a message root that holds a user element and then a body
 * element, in declared order.
 */
using System;
using System.Xml.Serialization;
using QuareVex.Net;

namespace QuareVex.Entities.Request
{
    /// <summary>
    /// 抬头和用户信息
    /// 获取子账号的资料
    /// </summary>
    [XmlRoot("message", Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class GetEmployeeInfoRequest : SerializableClass
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object when
        /// reading XML; it leaves User and Body null.
        /// </summary>
        public GetEmployeeInfoRequest()
        {
            
        }


        public GetEmployeeInfoRequest(string mobileCode, long employeeId,long companyId)
        {
            // Next() returns a non-negative int below int.MaxValue, so the value always fits the
            // int SerialId.
            var random = new Random();

            User = new MessageUser
                       {
                           SerialId = random.Next(),
                           MobileCode = mobileCode,
                           Type = "pda",
                           Command = "OAQueryEmployeesReq",
                           Business = "XN"
                       };

            // companyId is written to the all-lowercase companyid element while employeeId keeps
            // its camel-case element name, as the attributes below declare.
            Body = new MessageBody {
                                        EmployeeId = employeeId,
                                        CompanyId=  companyId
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
            /// [必须]OAQueryEmployeesReq,见接口文档.xls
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
            [XmlElement("employeeId")]
            public long EmployeeId { get; set; }
            [XmlElement("companyid")]
            public long CompanyId { get; set; }
        }
    }
}

/*
 * Builds the login message that sends an employee number and a password for a device. The full
 * constructor fills a body with login type 1 and the credentials, and a header with a random
 * serial id and the fixed values "pda", "OALoginReq" and "XN". Its nested classes carry no XmlType
 * attribute, and its root sets no namespace or nullability options.
 */
using System;
using QuareVex.Net;
using System.Xml.Serialization;

namespace QuareVex.Entities.Request
{
    /// <summary>
    /// 登录标记请求实体
    /// </summary>
    [XmlRoot("message")]
    public class LoginRequest : SerializableClass
    {
        /// <summary>
        /// Needed by XmlSerializer; it leaves both parts null.
        /// </summary>
        public LoginRequest()
        {
        }

        public LoginRequest(string mobileCode, string employeeNo, string password)
        {
            var random = new Random();
            // Body is built before User here, but the XML still lists user first because output
            // follows property declaration order.
            Body = new LoginBody()
                       {
                           Type = 1,
                           EmployeeNo = employeeNo,
                           Password = password
                       };
            User = new LoginUser
                       {
                           SerialId = random.Next(),
                           MobileCode = mobileCode,
                           Type = "pda",
                           Command = "OALoginReq",
                           Business = "XN"
                       };
        }

        [XmlElement("user")]
        public LoginUser User { get; set; }

        [XmlElement("body")]
        public LoginBody Body { get; set; }

        public class LoginBody
        {
            [XmlElement("type")]
            public int Type { get; set; }

            /// <summary>
            /// Body elements are written in declared order: type, password, employeeno; the
            /// password string goes into its element exactly as passed.
            /// </summary>
            [XmlElement("password")]
            public string Password { get; set; }

            [XmlElement("employeeno")]
            public string EmployeeNo { get; set; }
        }

        public class LoginUser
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
            /// Holds the command name that selects the server operation; the constructor sets it to
            /// "OALoginReq".
            /// </summary>
            [XmlElement("command")]
            public string Command { get; set; }

            /// <summary>
            /// [填写业务简称]	APP商务名称简写，具体可以查看附xls文件	CRMTD：一点通、CRM：CRM系统、PDM：小区管理系统、DD：跟单系统	业务为必填，不区分大小写
            /// </summary>
            [XmlElement("business")]
            public String Business { get; set; }
        }
    }
}

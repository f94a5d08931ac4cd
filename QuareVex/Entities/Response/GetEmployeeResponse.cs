namespace QuareVex.Entities.Response
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true, ElementName = "message")]
    public partial class GetEmployeeResponse {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("user")]
        public MessageUser User { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("body")]
        public MessageBody Body { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class MessageUser {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("business")]
            public string Business { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("command")]
            public string Command { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("isresult")]
            public bool IsResult { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("level")]
            public int Level { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("param2")]
            public int Param2 { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("role")]
            public int Role { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("serialid")]
            public long Serialid { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("time")]
            public string Time { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("type")]
            public string Type { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("version")]
            public string Version { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class MessageBody {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("result")]
            public int Result { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("cause")]
            public string Cause { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("count")]
            public int Count { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("recordNO")]
            public string RecordNo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employees")]
            public MessageBodyEmployees[] Employees { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class MessageBodyEmployees {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeId")]
            public long EmployeeId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeName")]
            public string EmployeeName { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeNo")]
            public string EmployeeNo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("departId")]
            public long DepartId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("mobilePhone")]
            public string MobilePhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("officePhone")]
            public string OfficePhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("homePhone")]
            public string HomePhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("otherPhone")]
            public string OtherPhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("email")]
            public string Email { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeAction")]
            public string EmployeeAction { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeStatus")]
            public int EmployeeStatus { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeSex")]
            public string EmployeeSex { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("photo")]
            public object Photo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("departName")]
            public string DepartName { get; set; }
        }
    }
}

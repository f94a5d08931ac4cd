namespace QuareVex.Entities.Response
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "message")]
    public partial class GetEmployeeInfoResponse {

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
            [System.Xml.Serialization.XmlElementAttribute("time")]
            public string Time { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("command")]
            public string Command { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("isresult")]
            public int IsResult { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("mobilecode")]
            public string MobileCode { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("type")]
            public string Type { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("business")]
            public string Business { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("serialid")]
            public int Serialid { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class MessageBody {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("count")]
            public int Count { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("result")]
            public int Result { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("cause")]
            public string Cause { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employees")]
            public MessageBodyEmployees Employees { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class MessageBodyEmployees {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeId")]
            public long EmployeeId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyId")]
            public long CompanyId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeNo")]
            public int EmployeeNo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeName")]
            public string EmployeeName { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("departName")]
            public string DepartName { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("departId")]
            public long DepartId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("mobilePhone")]
            public string MobilePhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("officePhone")]
            public object OfficePhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("homePhone")]
            public object HomePhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("otherPhone")]
            public object OtherPhone { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("email")]
            public object Email { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("vpmn")]
            public object Vpmn { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("photo")]
            public object Photo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("callPermission")]
            public int CallPermission { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("parentId")]
            public string ParentId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("feeControl")]
            public int FeeControl { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeePermission")]
            public string EmployeePermission { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeLevel")]
            public int EmployeeLevel { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeStatus")]
            public int EmployeeStatus { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("priority")]
            public string Priority { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("orderNo")]
            public int OrderNo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("title")]
            public object Title { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("funPackage")]
            public int FunPackage { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeAction")]
            public object EmployeeAction { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("resistReason")]
            public object ResistReason { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("remark")]
            public object Remark { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeByname")]
            public object EmployeeByname { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("isDrawed")]
            public int IsDrawed { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("groupfee")]
            public long Groupfee { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeSex")]
            public int EmployeeSex { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("limitFeeType")]
            public int LimitFeeType { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("limitFeeTimes")]
            public object LimitFeeTimes { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("nativePlace")]
            public object NativePlace { get; set; }
        }
    }
}

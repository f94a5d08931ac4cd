namespace QuareVex.Entities.Response
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("message")]
    public partial class LoginResponse
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("user")]
        public MessageUser User { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("body")]
        public MessageBody Body { get; set; }

        /// <remarks/>
        public partial class MessageUser
        {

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
            [System.Xml.Serialization.XmlElementAttribute("serialid")]
            public long Serialid { get; set; }
        }

        /// <remarks/>
        public partial class MessageBody
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("result")]
            public int Result { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("cause")]
            public string Cause { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("errType")]
            public int ErrType { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyname")]
            public string Companyname { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companys")]
            public MessageBodyCompanys Companys { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employees")]
            public MessageBodyEmployees Employees { get; set; }
        }

        /// <remarks/>
        public partial class MessageBodyCompanys
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("acceptType")]
            public int AcceptType { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("adcId")]
            public string AdcId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("adminId")]
            public int AdminId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("alarmBalance")]
            public int AlarmBalance { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("bakField2")]
            public string BakField2 { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("balance")]
            public int Balance { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("cityId")]
            public int CityId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyOaId")]
            public long CompanyOaId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyId")]
            public long CompanyId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyName")]
            public string CompanyName { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyStatus")]
            public int CompanyStatus { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("internationCall")]
            public int InternationCall { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("isDrawed")]
            public int IsDrawed { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("limitType")]
            public int LimitType { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyMobile")]
            public string CompanyMobile { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("needWhiteList")]
            public int NeedWhiteList { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("overdraft")]
            public int Overdraft { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("payType")]
            public long PayType { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("strade_id")]
            public int StradeId { get; set; }
        }

        /// <remarks/>
        public partial class MessageBodyEmployees
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeOaId")]
            public long EmployeeOaId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeId")]
            public long EmployeeId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeName")]
            public string EmployeeName { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeNo")]
            public int EmployeeNo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyOaId")]
            public long CompanyOaId { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("companyId")]
            public long CompanyId { get; set; }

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
            [System.Xml.Serialization.XmlElementAttribute("priority")]
            public string Priority { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeePwd")]
            public string EmployeePwd { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("empComboPerm")]
            public string EmpComboPerm { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeLevel")]
            public int EmployeeLevel { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("callPermission")]
            public int CallPermission { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("departManager")]
            public int DepartManager { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeAction")]
            public int EmployeeAction { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeePermission")]
            public string EmployeePermission { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("employeeStatus")]
            public int EmployeeStatus { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("feeControl")]
            public int FeeControl { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("funPackage")]
            public string FunPackage { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("orderNo")]
            public int OrderNo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("workWeek")]
            public string WorkWeek { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("jthb")]
            public int Jthb { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("tfhb")]
            public int Tfhb { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("netType")]
            public int NetType { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ezgUrl")]
            public string EzgUrl { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("permVersion")]
            public int PermVersion { get; set; }
        }
    }
}

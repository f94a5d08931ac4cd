namespace QuareVex.Entities.Response
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="message")]
    public partial class StartMeetingResponse {
        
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
            [System.Xml.Serialization.XmlElementAttribute("mobilecode")]
            public string MobileCode { get; set; }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("param2")]
            public int Param2 { get; set; }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("serialid")]
            public long Serialid { get; set; }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("time")]
            public string Time { get; set; }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("type")]
            public string Type { get; set; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class MessageBody {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("cause")]
            public string Cause { get; set; }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("result")]
            public int Result { get; set; }
        }
    }
}

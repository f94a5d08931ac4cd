/*
 * Describes one meeting participant, serialized opt-in to JSON under camel-case keys, with a link
 * back to the picker cell it came from. One constructor takes a phone number and leaves EmployeeId
 * at 0. The other takes an employee id and stores the extension in MobilePhone, so the
 * "mobilePhone" key carries either kind of number.
 */
using System;
using Newtonsoft.Json;
using QuareVex.Interfaces;

namespace QuareVex.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class MeetingMember
    {
        public MeetingMember(Guid guid, int type, string name, string mobilePhone, int allowMic, ISelectMemberCell sourceCell)
        {
            Guid = guid;
            Type = type;
            MobilePhone = mobilePhone;
            AllowMic = allowMic;
            Name = name;
            SourceCell = sourceCell;
        }

        /// <summary>
        /// Has no JsonProperty, so opt-in serialization leaves it out of the JSON.
        /// </summary>
        public ISelectMemberCell SourceCell { get; set; }

        public MeetingMember(Guid guid, int type, long employeeId, string name, string extNumber, int allowMic, ISelectMemberCell sourceCell)
        {
            Guid = guid;
            Type = type;
            EmployeeId = employeeId;
            AllowMic = allowMic;
            MobilePhone = extNumber;
            Name = name;
            SourceCell = sourceCell;
        }

        [JsonProperty("allowMic")]
        public int AllowMic { get; set; }

        [JsonProperty("guid")]
        public Guid Guid { get; set; }

        [JsonProperty("employeeId")]
        public long EmployeeId { get; set; }

        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("selected")]
        public bool Selected { get; set; }
    }
}

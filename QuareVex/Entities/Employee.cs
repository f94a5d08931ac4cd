/*
 * Maps one employee from JSON under opt-in serialization, with each property bound to a camel-case
 * key and Action read from "employeeAction". DepartmentCellItem.Parse turns Id, Name, MobilePhone
 * and Ext into list rows.
 */
using Newtonsoft.Json;

namespace QuareVex.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Employee
    {
        [JsonProperty("departId")]
        public long DepartId { get; set; }

        [JsonProperty("departName")]
        public string DepartName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("employeeAction")]
        public string Action { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("ext")]
        public string Ext { get; set; }

        [JsonProperty("gender")]
        public string Gender { get; set; }

        /// <summary>
        /// A raw int with no mapping to named states here.
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
    }
}

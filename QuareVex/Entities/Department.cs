/*
 * Maps a department node from JSON under opt-in serialization, so only members marked JsonProperty
 * are read or written, and IsExpand, Visible and ParentDepartId stay local view state. Expand and
 * Collapse drive a tree view over Children. Expand opens this node and shows only its direct
 * children. Collapse closes it and hides and collapses every descendant recursively.
 * DepartmentCellItem.Parse later reads IsExpand to decide whether a department's employees are
 * listed.
 */
using Newtonsoft.Json;
using QuareVex.Ulti;

namespace QuareVex.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Department
    {
        [JsonProperty("children")]
        public Department[] Children { get; set; }

        [JsonProperty("companyId")]
        public long CompanyId { get; set; }

        [JsonProperty("departId")]
        public long DepartId { get; set; }

        [JsonProperty("departLevel")]
        public int DepartLevel { get; set; }

        [JsonProperty("departName")]
        public string DepartName { get; set; }

        [JsonProperty("departVasId")]
        public long DepartVasId { get; set; }

        [JsonProperty("employees")]
        public Employee[] Employees { get; set; }

        [JsonProperty("orderNo")]
        public long OrderNo { get; set; }

        [JsonProperty("parentDepart")]
        public string ParentDepart { get; set; }

        public bool IsExpand { get; set; }

        /// <summary>
        /// Grandchildren keep their old Visible value, so after Collapse then Expand on a top node,
        /// its children show again while their own children stay hidden.
        /// </summary>
        public void Expand()
        {
            IsExpand = true;
            foreach (var c in Children)
            {
                c.Visible = true;
            }
        }

        public void Collapse()
        {
            IsExpand = false;
            foreach (var c in Children)
            {
                c.Visible = false;
                c.Collapse();
            }
        }

        public bool Visible { get; set; }

        public long ParentDepartId
        {
            get
            {
                return ParentDepart.ToLong();
            }
        }

        [JsonProperty("parent")]
        public Department Parent { get; set; }

        /// <summary>
        /// Starts as an empty array so Expand and Collapse loop zero times on a node built without
        /// JSON children.
        /// </summary>
        public Department()
        {
            Children = new Department[0];
        }

        public override string ToString()
        {
            return DepartName;
        }
    }
}

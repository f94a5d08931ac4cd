/*
 * Builds a flat row list for a department view and an alphabetical employee index. Parse walks
 * only the given array, not Children, and skips level-0 departments. It emits one row per
 * department, followed by one row per employee one level deeper when that department IsExpand.
 * ToGrouping keeps only rows with a non-zero EmployeeId, sorts them by Name and buckets them by
 * Key. So when it starts from Department objects, only employees of expanded departments reach the
 * index.
 */
using System.Collections.Generic;
using System.Linq;
using QuareVex.Entities;
using QuareVex.Ulti;

namespace QuareVex.Entities.ListViewItem
{
    public class DepartmentCellItem
    {
        public long DepartId { get; set; }

        public int DepartLevel { get; set; }

        public long EmployeeId { get; set; }

        public string Ext { get; set; }

        public char Key { get; set; }

        public string MobilePhone { get; set; }

        public string Name { get; set; }

        public long ParentDepartId { get; set; }

        public bool Selected { get; set; }

        public DepartmentCellItem()
        {

        }

        /// <summary>
        /// This builds a department row. EmployeeId stays 0, which is how ToGrouping leaves it out,
        /// and Selected carries the expand state.
        /// </summary>
        public DepartmentCellItem(long departId, string name, long parentDepartId, int departLevel, bool isExpand)
        {
            DepartId = departId;
            Name = name;
            ParentDepartId = parentDepartId;
            DepartLevel = departLevel;
            Selected = isExpand;
        }

        /// <summary>
        /// This builds an employee row. ParentDepartId holds the owning department's id, and Key is
        /// the upper-cased first letter, so "alice" gives 'A'. An empty name throws
        /// IndexOutOfRangeException and a null one throws NullReferenceException.
        /// </summary>
        public DepartmentCellItem(long employeeId, string name, string mobilePhone, string ext, long departId, int departLevel)
        {
            EmployeeId = employeeId;
            Key = name.ToUpper()[0];
            Name = name;
            MobilePhone = mobilePhone;
            Ext = ext;
            ParentDepartId = departId;
            DepartLevel = departLevel;
        }

        public static DepartmentCellItem[] Parse(Department[] departments)
        {
            var items = new List<DepartmentCellItem>();
            foreach (var d in departments)
            {
                if (d.DepartLevel != 0)
                {
                    items.Add(new DepartmentCellItem(d.DepartId, d.DepartName, d.ParentDepartId, d.DepartLevel, d.IsExpand));
                    if (d.IsExpand)
                    {
                        foreach (var e in d.Employees)
                        {
                            items.Add(new DepartmentCellItem(e.Id, e.Name, e.MobilePhone, e.Ext, d.DepartId, d.DepartLevel + 1));
                        }
                    }
                }
            }

            return items.ToArray();
        }

        public static Grouping<char, DepartmentCellItem>[] ToGrouping(Department[] departments)
        {
            var items = Parse(departments);
            return ToGrouping(items);
        }

        public static Grouping<char, DepartmentCellItem>[] ToGrouping(DepartmentCellItem[] departments)
        {
            var query = from d in departments
                        where d.EmployeeId != 0
                        orderby d.Name
                        group d by d.Key into g
                        select new Grouping<char, DepartmentCellItem>(g.Key, g);
            return query.ToArray();
        }
    }
}

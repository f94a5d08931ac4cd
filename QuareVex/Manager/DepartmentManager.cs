/*
 * Builds and reads a cached department tree with its employees. SaveDepartmentToCacheAsync fetches
 * departments online, then each one's employees, and drops duplicate employee ids. It then
 * attaches employees to departments, links the departments into a tree with GetTree and stores the
 * roots through ServiceCache, updating CacheProgress as it goes. LoadDepartmentAsync and
 * LoadAllEmployeeAsync read that stored tree back, and the Flatten and Expand extensions walk it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareVex.Cache;
using QuareVex.Entities;
using QuareVex.Logging;
using QuareVex.Main;
using QuareVex.Services;

namespace QuareVex.Manager
{
    public static class DepartmentManager
    {
	    public static async Task<Employee[]> GetEmployeeAsync(long departId, long companyId)
	    {
		    // Uses the logged-in user's mobile code, so calls made from SaveDepartmentToCacheAsync
		    // do not use the mobileCode passed to it.
		    var employees = await OnlineServices.LoadEmployeeAsync(Authentication.User.MobileCode, departId, companyId);
		    var list = employees.Select(p => new Employee
		     {
			     DepartId = p.DepartId,
			     DepartName = p.DepartName,
			     Email = p.Email,
			     Action = p.EmployeeAction,
			     Id = p.EmployeeId,
			     Name = p.EmployeeName,
			     Ext = p.EmployeeNo,
			     Gender = p.EmployeeSex,
			     Status = p.EmployeeStatus,
			     MobilePhone = p.MobilePhone
		     }).ToArray();
		    return list;
	    }

	    public static async Task<List<Employee>> LoadAllEmployeeAsync()
	    {
		    var deps = await LoadDepartmentAsync();
		    var employees = new List<Employee>();
		    // Flattening reaches every cached department, not just the roots, so employees of
		    // nested departments are included.
		    foreach (var dep in deps.SelectMany(d => d.Flatten()))
			    employees.AddRange(dep.Employees);
		    return employees;
	    }

	    public static async Task<Department[]> LoadDepartmentAsync()
	    {
		    return await ServiceCache.LoadDepartmentAsync();
		}

	    public static double CacheProgress { get; private set; }
	    public static string CacheProgressText => $"{CacheProgress:##.##}%";

	    public static async Task<int> SaveDepartmentToCacheAsync(string mobileCode, long companyId)
	    {
		    try
		    {
				CacheProgress = 0;
				var departments = await OnlineServices.LoadDepartmentsAsync(mobileCode, companyId);
				var deps = departments.Select(p => new Department
				{
					CompanyId = p.CompanyId,
					DepartId = p.DepartId,
					DepartLevel = p.DepartLevel,
					DepartName = p.DepartName,
					DepartVasId = p.DepartVasId,
					OrderNo = p.OrderNo,
					ParentDepart = p.ParentDepart
				}).ToArray();
				var employees = new List<Employee>();
			    for (var i = 0; i < deps.Length; i++)
			    {
				    var dep = deps[i];
				    employees.AddRange(await GetEmployeeAsync(dep.DepartVasId, companyId));
				    // The fetch loop fills 0 to 50 and the assignment loop fills 50 to 100; with 4
				    // departments the second fetch sets 2*50/4 = 25 and the first assignment sets
				    // 1*50/4+50 = 62.5.
				    CacheProgress = (i + 1) * 50.0 / deps.Length;
			    }
				// Keeps the first record seen for each employee id, in department fetch order, so
				// an employee returned for several departments is kept once.
				employees = employees
				    .GroupBy(p => p.Id)
				    .Select(p => p.First())
				    .ToList();
				for (var i = 0; i < deps.Length; i++)
			    {
					Department dep = deps[i];
					dep.Employees = employees
						.Where(p => p.DepartId == dep.DepartId)
						.ToArray();
				    CacheProgress = (i + 1) * 50.0 / deps.Length + 50;
			    }
				deps = GetTree(deps);
				await ServiceCache.SaveDepartmentAsync(deps);
				// Counts root departments only, since GetTree returns just the top level.
				return deps.Length;
		    }
		    catch (Exception ex)
		    {
				ErrorLog.WriteErrorLogAsync(ex);
				// Any failure is logged and reported as zero departments.
				return 0;
		    }
	    }

	    /// <summary>
	    /// Roots are departments whose ParentDepartId equals parent (0 by default); each gets its
	    /// children recursively, with Parent set and DepartLevel one more than its parent's, and
	    /// departments not reachable from parent are left out.
	    /// </summary>
	    public static Department[] GetTree(this Department[] list, long parent = 0)
        {
            var deps = list.Where(x => x.ParentDepartId == parent).ToArray();
            foreach (var department in deps)
            {
                department.Children = GetTree(list, department.DepartId);
                foreach (var child in department.Children)
                {
                    child.Parent = department;
                    child.DepartLevel = department.DepartLevel + 1;
                }
            }
            return deps;
        }
        public static Department[] Flatten(this Department[] roots)
        {
            // Each root is followed by its descendants; an empty array gives an empty list.
            return roots.SelectMany(r => Flatten(r)).ToArray();
        }
        /// <summary>
        /// Depth-first, with the root before its descendants; a null Children is treated as a leaf.
        /// </summary>
        public static Department[] Flatten(this Department root)
        {
            var list = new List<Department> { root };
            var children = root.Children;
            if (children != null)
                foreach (var child in children)
                {
                    list.AddRange(Flatten(child));
                }
            return list.ToArray();
        }

        /// <summary>
        /// Calls Expand on each department and returns the same array for chaining.
        /// </summary>
        public static Department[] Expand(this Department[] deps)
        {
            foreach (var dep in deps)
            {
                dep.Expand();
            }
            return deps;
        }
    }
}

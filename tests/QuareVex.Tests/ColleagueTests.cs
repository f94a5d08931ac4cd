/*
 * Tests of the colleague directory: the department list opens to the first root's departments,
 * expands and collapses a department, searches by extension or name, and calls a colleague only
 * after a confirmation. A last test checks the flat-to-tree conversion of departments without the
 * UI.
 */
using System.Linq;
using QuareVex.Entities;
using QuareVex.Manager;
using QuareVex.Pages;
using QuareVex.Pages.ListViewCell;
using Xamarin.Forms;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class ColleagueTests
    {
        [Fact]
        public void DepartmentsExpandCollapseSearchAndCallAColleagueAfterConfirming()
        {
            SignIn();
            var page = (DepartmentPage)OpenMenu("Colleagues");
            var list = WaitForElement<ListView>(page);
            // Only the departments directly under the first root are listed at the start, not the
            // root itself.
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Sales", "Support" }), "the first root's departments");

            Tap(((ViewCell)Row(list, "Sales")).View);
            // Expanding lists a department's employees first and its child departments after them,
            // all placed just below the tapped row.
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Sales", "Alice Nguyen", "Bob Tran", "Sales North", "Support" }), "Sales expanded");
            Tap(((ViewCell)Row(list, "Sales")).View);
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Sales", "Support" }), "Sales collapsed");

            OnMain(() => Find<SearchBar>(page).Text = "401");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "David Pham" }), "the search by extension");
            // A lowercase query matches the capitalised name, so the search ignores case.
            OnMain(() => Find<SearchBar>(page).Text = "carol");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Carol Le" }), "the search by name");

            // The call icon is the last gesture image in a colleague's row.
            Tap(Descendants(Row(list, "Carol Le")).OfType<MR.Gestures.Image>().Last());
            WaitForDialog("Confirm: Call Carol Le?");
            Answer(true);
            // The extension 301 is dialled directly with the 100 prefix, and the call log stores
            // the extension in MobilePhone.
            WaitUntil(() => Dialled.Contains("100301"), "the direct dial of the extension");
            Assert.Contains(CallLogManager.LoadCallLog(), c => c.Name == "Carol Le" && c.MobilePhone == "301");
        }

        [Fact]
        public void EmptySearchShowsTheDepartmentsAgainAndCancellingACallDialsNothing()
        {
            SignIn();
            var page = (DepartmentPage)OpenMenu("Colleagues");
            var list = WaitForElement<ListView>(page);
            OnMain(() => Find<SearchBar>(page).Text = "bob");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Bob Tran" }), "the search");

            Tap(Descendants(Row(list, "Bob Tran")).OfType<MR.Gestures.Image>().Last());
            Answer(false);
            // A search of only whitespace counts as empty and brings back the department list.
            OnMain(() => Find<SearchBar>(page).Text = " ");

            WaitUntil(() => Names(list).SequenceEqual(new[] { "Sales", "Support" }), "the departments again");
            // Cancelling the confirmation dials nothing for extension 226.
            Assert.DoesNotContain(Dialled, n => n.EndsWith("226"));
        }

        [Fact]
        public void TreeHangsChildrenUnderTheirParentsAndDropsDepartmentsOffIt()
        {
            // The input is deliberately out of order, with a level of 5 that does not match the
            // depth and a department whose parent 8 does not exist.
            var flat = new[]
            {
                new Department { DepartId = 2, ParentDepart = "1", DepartLevel = 1 },
                new Department { DepartId = 1, ParentDepart = "0", DepartLevel = 0 },
                new Department { DepartId = 3, ParentDepart = "2", DepartLevel = 5 },
                new Department { DepartId = 9, ParentDepart = "8", DepartLevel = 1 }
            };

            // GetTree takes a parent of "0" as a root and links each child to its parent by
            // DepartId.
            var roots = flat.GetTree();

            Assert.Equal(new long[] { 1 }, roots.Select(d => d.DepartId));
            // Flatten walks depth-first, giving 1, 2, 3 here.
            Assert.Equal(new long[] { 1, 2, 3 }, roots.Flatten().Select(d => d.DepartId));
            // The levels are recomputed from the depth in the tree, so the 5 of department 3
            // becomes 2.
            Assert.Equal(new[] { 0, 1, 2 }, roots.Flatten().Select(d => d.DepartLevel));
            Assert.Same(roots[0], roots[0].Children[0].Parent);
            // Department 9, whose parent is missing, is left out of the tree entirely.
            Assert.DoesNotContain(roots.Flatten(), d => d.DepartId == 9);
        }
    }
}

/*
 * Shows a searchable list of departments and colleagues. When the page appears it builds a search
 * bar above a list view. It shows a progress indicator while it polls until the department cache
 * is ready. It then keeps the department tree in CachedDepartments and lists the department rows.
 * The other overloads reuse that tree: one toggles a department's expansion and relists the tree,
 * and the other ranks people by how well their name or extension matches the search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Manager;
using QuareVex.Ulti;
using Xamarin.Forms;
using QuareVex.Resources;
using QuareVex.Helpers;
using QuareVex.Pages.ListViewCell;
using QuareVex.Pages.CustomControls;

namespace QuareVex.Pages
{
	public class DepartmentPage : CustomNavigationPage
	{
		protected CustomControls.ActivityIndicatorWithText Indicator;
		protected ListView ListView;
		protected SearchBar SearchBar;

		/// <summary>
		/// Set by the parameterless load and read by the toggle and search overloads, so those
		/// overloads depend on it having been loaded first.
		/// </summary>
		protected Department[] CachedDepartments;
		
		public DepartmentPage()
		{
			NavigationBar.ShowIcon = false;

			// Appearing fires on every appearance, so the whole layout is rebuilt and the data
			// reloaded each time.
			Appearing += OnAppearing;
		}

		public async Task LoadColleagueAsync()
		{
			await GetDepartmentProgressAsync();

			CachedDepartments = await DepartmentManager.LoadDepartmentAsync();

			if (CachedDepartments.Length == 0)
				return;

			// Every root's children are listed, and rows with an EmployeeId of zero are the
			// department rows, not people.
			IEnumerable<DepartmentCellItem> departmentCellItem = DepartmentCellItem.Parse(CachedDepartments.SelectMany(d => d.Children).ToArray()).Where(p => p.EmployeeId == 0);

			ListView.ItemsSource = departmentCellItem;
		}

		public async Task LoadColleagueAsync(long departId)
		{
			await Task.Delay(0);
			
			// Single throws unless exactly one department in the flattened tree has this id.
			Department dept = DepartmentManager.Flatten(CachedDepartments).Single(p => p.DepartId == departId);

			if (dept.IsExpand)
				dept.Collapse();
			else
				dept.Expand();

			// Level-one departments stay listed even when not Visible, so the top of the tree
			// remains after a collapse.
			Department[] departments = DepartmentManager.Flatten(CachedDepartments)
				.Where(p => p.Visible || p.DepartLevel == 1)
				.ToArray();

			DepartmentCellItem[] mDepartmentCellItems = DepartmentCellItem.Parse(departments);

			ListView.ItemsSource = mDepartmentCellItems;
		}

		public async Task LoadColleagueAsync(string name)
		{
			await Task.Delay(0);
			
			if (CachedDepartments.Length == 0)
				return;

			Department[] departments = DepartmentManager.Expand(DepartmentManager.Flatten(CachedDepartments));

			// Score is name match plus extension match (0 equal, 1 like), where a miss counts 2;
			// ascending order puts the best matches first.
			var result = (from p in DepartmentCellItem.Parse(departments)
			              let index = StringUlti.SearchForString(p.Name, name)
			              let others = StringUlti.SearchForString(p.Ext, name)
			              let score = index.SearchRank() + others.SearchRank()
			              where (index != -1 || others != -1) && p.EmployeeId != 0
			              orderby score
			              select p).ToArray();

			ListView.ItemsSource = result;
		}

		private async Task GetDepartmentProgressAsync()
		{
			// Polls every 250 ms with no timeout, refreshing the indicator text from the manager's
			// progress until the cache reports ready.
			while (true)
			{
				bool ret = await CacheManager.CheckDepartmentCacheReadyAsync();

				if (ret)
					break;

				// Indicator is null after the first load finishes, so later reloads poll without
				// touching the removed control.
				if (Indicator != null)
				{
					Indicator.Text = AppResource.Downloading + " " + DepartmentManager.CacheProgressText;
				}

				await Task.Delay(250);
			}
		}

		private async void OnAppearing(object sender, EventArgs eventArgs)
		{
			await Task.Delay(Settings.InitControlDelay);
			
			var layout = new Grid();

			Indicator = new CustomControls.ActivityIndicatorWithText
			            {
				            Text = String.Concat(AppResource.Downloading, " ", DepartmentManager.CacheProgressText)
			            };
			Indicator.HorizontalOptions = LayoutOptions.Center;
			Indicator.VerticalOptions = LayoutOptions.Center;

			ListView = new ListView();

			ListView.ItemTemplate = new DataTemplate(typeof(DepartmentCell));
			// These bindings use property names as strings, so renaming these properties on the
			// item type breaks them without a compile error.
			ListView.ItemTemplate.SetBinding(DepartmentCell.EmployeeIdProperty, "EmployeeId");
			ListView.ItemTemplate.SetBinding(DepartmentCell.SelectedProperty, "Selected");
			ListView.ItemTemplate.SetBinding(DepartmentCell.DepartIdProperty, "DepartId");
			ListView.ItemTemplate.SetBinding(DepartmentCell.DepartLevelProperty, "DepartLevel");

			ListView.HasUnevenRows = true;

			SearchBar = new SearchBar();

			SearchBar.Placeholder = AppResource.DepartmentSearchBarPlaceHolder;
			SearchBar.TextChanged += SearchBarOnTextChanged;

			layout.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			layout.RowDefinitions.Add(new RowDefinition {Height = GridLength.Star});

			layout.Children.Add(SearchBar, 0, 0);
			layout.Children.Add(ListView, 0, 1);

			// The indicator stands alone as the page content until loading completes, and then the
			// search-and-list grid replaces it.
			Content = Indicator;
			Title = AppResource.ColleagueTitle;

			await LoadColleagueAsync();

			Content = layout;
			Indicator = null;
		}

		private async void SearchBarOnTextChanged(object sender, TextChangedEventArgs args)
		{
			// Empty or whitespace text returns to the department list instead of running a search.
			if (String.IsNullOrWhiteSpace(args.NewTextValue))
			{
				await LoadColleagueAsync();
				return;
			}

			await LoadColleagueAsync(args.NewTextValue);
		}
	}
}

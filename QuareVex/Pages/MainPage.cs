/*
 * A navigation page that hosts the given root page and adds no behaviour of its own.
 */
using Xamarin.Forms;

namespace QuareVex.Pages
{
	public class MainPage : NavigationPage
	{
		public MainPage(Page root) : base(root)
		{
		}
	}
}

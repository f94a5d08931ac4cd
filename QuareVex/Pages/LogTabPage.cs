/*
 * Creates one LogListPage tab per anonymous item, ErrorLog then EventLog, each titled from its
 * Name.
 */
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class LogTabPage : TabbedPage
    {
        public LogTabPage()
        {
            ItemTemplate = new DataTemplate(typeof (LogListPage));
            
            ItemsSource = new object[] { new { Name = "ErrorLog" }, new { Name = "EventLog" } };
        }
    }
}

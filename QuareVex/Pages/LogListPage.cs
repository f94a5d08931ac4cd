/*
 * Lists log files in a framed ListView for a tab whose title is bound to the context's Name. The
 * constructor starts an error-log load before any title is set. When Title later changes,
 * OnPropertyChanged loads error logs for "ErrorLog" and event logs for any other title. Tapping an
 * item opens that file in a modal LogReaderPage.
 */
using QuareVex.Logging;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class LogListPage : ContentPage
    {
        protected ListView FileListView;

        public LogListPage()
        {
            FileListView = new ListView();
            
            Content = new Frame
            {
                Content = FileListView
            };
           
            this.SetBinding(TitleProperty, "Name");
            PropertyChanged += OnPropertyChanged;

            FileListView.ItemTemplate = new DataTemplate(typeof (FileListViewCell));
            FileListView.ItemTapped += FileListViewOnItemTapped;
            
            GetErrorLogs();
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName != "Title")
            {
                return;
            }

            // Any title other than "ErrorLog", including "EventLog", loads event logs.
            if (Title == "ErrorLog")
            {
                GetErrorLogs();
            }
            else
            {
                GetEventLogs();
            }
        }

        private async void GetEventLogs()
        {
            var listView = FileListView;
            var logList = await EventLog.GetLogListAsync();
            listView.ItemsSource = logList;
        }

        private void FileListViewOnItemTapped(object sender, ItemTappedEventArgs args)
        {
            // The cast expects every item in either list to be a PCLStorage IFile; any other item
            // type throws InvalidCastException here.
            var file = (PCLStorage.IFile)args.Item;

            Navigation.PushModalAsync(new LogReaderPage(file.Path));
        }

        private async void GetErrorLogs()
        {
            var listView = FileListView;
            var logList = await ErrorLog.GetLogListAsync();
            // The event log tab keeps its own list when this load ends after that one.
            if (Title != null && Title != "ErrorLog")
                return;
            listView.ItemsSource = logList;
        }
    }
}

/*
 * Shows a log file's text in an Editor; the constructor starts an asynchronous read through
 * ErrorLog for the given path, and the editor stays empty until that read completes.
 */
using Xamarin.Forms;
using ErrorLog = QuareVex.Logging.ErrorLog;

namespace QuareVex.Pages
{
    public class LogReaderPage : ContentPage
    {
        protected Editor Editor;

        public LogReaderPage(string logPath)
        {
            Editor = new Editor();
            Content = Editor;

            LoadLog(logPath);
        }

        private async void LoadLog(string logPath)
        {
            var editor = Editor;
            var logText = await ErrorLog.ReadErrorLogAsync(logPath);
            editor.Text = logText;
        } 
    }
}

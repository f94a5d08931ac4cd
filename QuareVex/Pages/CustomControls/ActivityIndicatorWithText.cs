/*
 * Stacks a running, centred activity indicator above a centred label; Text reads and writes that
 * label, so callers can show a message under the spinner.
 */
using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls
{
  public class ActivityIndicatorWithText : StackLayout
  {
    public ActivityIndicatorWithText()
    {
      Indicator = new ActivityIndicator();
      TextLabel = new Label();

      Indicator.IsRunning = true;
      Indicator.HorizontalOptions = LayoutOptions.Center;
      Indicator.VerticalOptions = LayoutOptions.Center;

      TextLabel.HorizontalOptions = LayoutOptions.Center;
      // The label is centred both as a view and in its text, so wrapped lines stay under the
      // spinner.
      TextLabel.XAlign = TextAlignment.Center;

      Children.Add(Indicator);
      Children.Add(TextLabel);
    }

    public string Text
    {
      get
      {
        return TextLabel.Text;
      }
      set
      {
        TextLabel.Text = value;
      }
    }

    protected ActivityIndicator Indicator;
    protected Label TextLabel;
  }
}

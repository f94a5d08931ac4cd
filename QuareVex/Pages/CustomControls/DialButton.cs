using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls
{
  /// <summary>
  /// One key of the dial pad; its text is the character it types.
  /// </summary>
  public class DialButton : Button
  {
  }
}

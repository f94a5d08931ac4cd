/*
 * A Label that starts invisible; callers must set IsVisible to show it.
 */
using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls
{
  public class HiddenField : Label
  {
    public HiddenField()
    {
      IsVisible = false;
    }
  }
}

/*
 * Overlays an image on a gesture-aware button in one grid cell, the image added last so it draws
 * on top; BackgroundColor and Source forward to that button and image.
 */
using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls
{
  public class ImageButton : MR.Gestures.ContentView
  {
    public ImageButton()
    {
      Button = new MR.Gestures.Button();
      Image = new Image();

      Grid grid = new Grid();
      grid.Children.Add(Button);
      grid.Children.Add(Image);

      Content = grid;
    }

    /// <summary>
    /// Colours the inner button, not this view itself.
    /// </summary>
    public Color BackgroundColor
    {
      set
      {
        Button.BackgroundColor = value;
      }
      get
      {
        return Button.BackgroundColor;
      }
    }

    public ImageSource Source 
    {
      get
      {
        return Image.Source;
      }
      set
      {
        Image.Source = value;
      }
    }

    protected MR.Gestures.Button Button;
    protected Image Image;
  }
}

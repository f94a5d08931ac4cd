/*
 * A tappable menu entry showing a label above a 50 by 50 icon, where the icon switches between an
 * active and a grey image as Active changes.
 */
using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls
{
  public class ConferenceMenuButton : MR.Gestures.ContentView
  {
    private ImageSource _activeImageSource;
    bool _active;
    private ImageSource _deactiveImageSource;

    public ConferenceMenuButton()
    {
      IconImage = new Image { HorizontalOptions = LayoutOptions.Center, HeightRequest = 50, WidthRequest = 50 };
      TextLabel = new Label { XAlign = TextAlignment.Center, HorizontalOptions = LayoutOptions.Center };
      Content = new StackLayout
      {
        Children =
        {
          TextLabel,
          IconImage
        }
      };
    }

    public ImageSource ActiveImageSource
    {
      get
      {
        return _activeImageSource;
      }
      set
      {
        _activeImageSource = value;
        // The icon shows this image at once, whatever Active currently is, until Active is next
        // set.
        IconImage.Source = value;
      }
    }

    public ImageSource DeactiveImageSource
    {
      get
      {
        // Falls back to the active image when no grey image was given, so the icon never goes
        // empty on deactivation.
        return _deactiveImageSource ?? ActiveImageSource;
      }
      set
      {
        _deactiveImageSource = value;
      }
    }

    public bool Active
    {
      get
      {
        return _active;
      }
      set
      {
        _active = value;
        // Picks the image through the getters, so a missing grey image repeats the active one.
        IconImage.Source = value ? ActiveImageSource : DeactiveImageSource;
      }
    }

    public double FontSize
    {
      get
      {
        return TextLabel.FontSize;
      }
      set
      {
        TextLabel.FontSize = value;
      }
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

    protected Image IconImage;
    protected Label TextLabel;
  }
}

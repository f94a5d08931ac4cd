/*
 * Builds a conference screen where a top menu of six buttons switches between six content views
 * stacked in one grid cell, with only one visible at a time through SetActiveView. All controls
 * are created in the Appearing handler, not the constructor. That handler first shows a spinner,
 * waits Settings.InitControlDelay, then builds the grid and swaps it in as Content, so every
 * appearance rebuilds the views and starts a fresh member list. While shown, the page is reachable
 * through the static Active property, and each add or remove of a meeting member makes
 * ConferenceView reload. A toggle image in the navigation bar collapses or restores the menu rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareVex.Entities;
using QuareVex.Helpers;
using QuareVex.Pages.CustomControls;
using QuareVex.Pages.Views;
using QuareVex.Resources;
using Xamarin.Forms;
using Grid = MR.Gestures.Grid;
using Image = MR.Gestures.Image;
using TapEventArgs = MR.Gestures.TapEventArgs;

namespace QuareVex.Pages
{
  public class ConferencePage : CustomNavigationPage
  {
    /// <summary>
    /// The content view currently shown; null until the first SetActiveView call, which then hides
    /// it when another view is chosen.
    /// </summary>
    private View _activeView;
    /// <summary>
    /// True while the menu rows are shown; set to true in OnAppearing and flipped by the toggle
    /// image.
    /// </summary>
    private bool _expandMenu;
    /// <summary>
    /// Maps each content view to its menu button; SetActiveView compares keys by instance to mark
    /// the one active button, and the tap handlers read the title from it.
    /// </summary>
    protected Dictionary<View, ConferenceMenuButton> MenuLabels;
    protected ActivityIndicator ActivityIndicator;
    protected ConferenceSelectClientView ConferenceSelectClientView;
    protected ConferenceSelectColleagueView ConferenceSelectColleagueView;
    protected ConferenceSetupPasswordView ConferenceSetupPasswordView;
    protected ConferenceSetupTimeView ConferenceSetupTimeView;
    protected ConferenceTempMemberView ConferenceTempMemberView;
    protected ConferenceView ConferenceView;
    protected BoxView SeparateLine;
    protected Image ToggleImage;

    public ConferencePage()
    {
      NavigationBar.ShowIcon = false;
      // All controls are built on each appearance rather than once here.
      Appearing += OnAppearing;
      Disappearing += OnDisappearing;
    }

    public SearchBar SearchBar { get; set; }

    /// <summary>
    /// Set to this page on appearing and cleared on disappearing, so it is null whenever no
    /// conference page is shown.
    /// </summary>
    public static ConferencePage Active { get; private set; }

    public Grid GridLayout { get; private set; }

    /// <summary>
    /// Null until OnAppearing passes its delay; AddMeetingMember and RemoveMeetingMember need both
    /// this list and ConferenceView to exist.
    /// </summary>
    public List<MeetingMember> MeetingMembers { get; set; }

    public string Password { get; set; }

    /// <summary>
    /// Appends without checking for an existing member with the same Guid, then has ConferenceView
    /// redraw the list.
    /// </summary>
    public void AddMeetingMember(MeetingMember meetingMember)
    {
      MeetingMembers.Add(meetingMember);
      ConferenceView.LoadMeetingMembers();
    }

    /// <summary>
    /// Removes only the first member with a matching Guid; an unknown Guid removes nothing, but the
    /// list is still reloaded.
    /// </summary>
    public void RemoveMeetingMember(Guid guid)
    {
      var member = MeetingMembers.FirstOrDefault(p => p.Guid == guid);
      if (member != null)
      {
        MeetingMembers.Remove(member);
      }
      ConferenceView.LoadMeetingMembers();
    }

    /// <summary>
    /// Hides the previous view, shows the new one and puts the title in the page header. Every menu
    /// button is then set Active only if its key is this view, so choosing ConferenceSetupTimeView
    /// shows the time button's active image and the other five their grey images. Needs MenuLabels,
    /// so it works only after OnAppearing has built it.
    /// </summary>
    public void SetActiveView(View value, string title)
    {
      if (_activeView != null)
      {
        _activeView.IsVisible = false;
      }
      _activeView = value;
      value.IsVisible = true;
      Title = title;
      foreach (var label in MenuLabels)
      {
        label.Value.Active= label.Key == value;
      }
    }

    /// <summary>
    /// Returns to the main conference view with its default title.
    /// </summary>
    public void SetActiveView()
    {
      SetActiveView(ConferenceView, AppResource.ConferenceTitle);
    }

    private void ConferenceLabelOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      SetActiveView(ConferenceView, MenuLabels[ConferenceView].Text);
    }

    private void ConferenceSelectClientViewLabelOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      SetActiveView(ConferenceSelectClientView, MenuLabels[ConferenceSelectClientView].Text);
    }

    private void ConferenceSelectColleagueViewLabelOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      SetActiveView(ConferenceSelectColleagueView, MenuLabels[ConferenceSelectColleagueView].Text);
    }

    /// <summary>
    /// Copies the page's Password into the view before showing it, so the view starts from the
    /// current value each time it opens.
    /// </summary>
    private void ConferenceSetupPasswordViewLabelOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      ConferenceSetupPasswordView.Password = Password;
      SetActiveView(ConferenceSetupPasswordView, MenuLabels[ConferenceSetupPasswordView].Text);
    }

    private void ConferenceSetupTimeLabelOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      SetActiveView(ConferenceSetupTimeView, MenuLabels[ConferenceSetupTimeView].Text);
    }

    private void ConferenceTempMemberViewLabelOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      SetActiveView(ConferenceTempMemberView, MenuLabels[ConferenceTempMemberView].Text);
    }

    private async void OnAppearing(object sender, EventArgs eventArgs)
    {
      Active = this;
      Title = AppResource.ConferenceTitle;
      // The spinner is Content while the delay runs, so the page is not blank before the real
      // layout exists.
      ActivityIndicator = new ActivityIndicator {IsRunning = true, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center};
      Content = ActivityIndicator;
      // Yields for the configured delay before the heavier layout is built.
      await Task.Delay(Settings.InitControlDelay);
      
      // Each appearance starts with an empty member list and new view instances.
      MeetingMembers = new List<MeetingMember>();
      MenuLabels = new Dictionary<View, ConferenceMenuButton>();
      GridLayout = new Grid();
      SeparateLine = new BoxView();
      ToggleImage = new Image();
      SearchBar = new SearchBar();
      
      ConferenceView = new ConferenceView();
      ConferenceSetupPasswordView = new ConferenceSetupPasswordView {IsVisible = false};
      ConferenceSetupTimeView = new ConferenceSetupTimeView {IsVisible = false};
      ConferenceSelectColleagueView = new ConferenceSelectColleagueView {IsVisible = false};
      ConferenceSelectClientView = new ConferenceSelectClientView {IsVisible = false};
      ConferenceTempMemberView = new ConferenceTempMemberView {IsVisible = false};

      MenuLabels[ConferenceView] = new ConferenceMenuButton();
      MenuLabels[ConferenceSetupPasswordView] = new ConferenceMenuButton();
      MenuLabels[ConferenceSetupTimeView] = new ConferenceMenuButton();
      MenuLabels[ConferenceSelectColleagueView] = new ConferenceMenuButton();
      MenuLabels[ConferenceSelectClientView] = new ConferenceMenuButton();
      MenuLabels[ConferenceTempMemberView] = new ConferenceMenuButton();
      
      // Rows 0 and 1 hold the menu buttons, row 2 is the one-unit separator line, row 3 the search
      // bar (zero height while hidden), and row 4 takes the remaining space for the active content
      // view.
      GridLayout.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
      GridLayout.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
      GridLayout.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1)});
      GridLayout.RowDefinitions.Add(new RowDefinition {Height = new GridLength(0)});
      GridLayout.RowDefinitions.Add(new RowDefinition ());
      
      GridLayout.RowSpacing = 0;

      // The menu is three columns by two rows: conference, password and time on top; client,
      // colleague and temporary member below.
      GridLayout.Children.Add(MenuLabels[ConferenceView], 0, 0);
      GridLayout.Children.Add(MenuLabels[ConferenceSetupPasswordView], 1, 0);
      GridLayout.Children.Add(MenuLabels[ConferenceSetupTimeView], 2, 0);
      GridLayout.Children.Add(MenuLabels[ConferenceSelectColleagueView], 1, 1);
      GridLayout.Children.Add(MenuLabels[ConferenceSelectClientView], 0, 1);
      GridLayout.Children.Add(MenuLabels[ConferenceTempMemberView], 2, 1);
      
      // This overload takes left, right, top, bottom with exclusive ends, so 0, 3, 2, 3 spans all
      // three columns in row 2 only.
      GridLayout.Children.Add(SeparateLine, 0, 3, 2, 3);
      GridLayout.Children.Add(SearchBar, 0, 3, 3, 4);
      // All six content views share row 4; their IsVisible flags decide which one shows.
      GridLayout.Children.Add(ConferenceView, 0, 3, 4, 5);
      GridLayout.Children.Add(ConferenceSetupPasswordView, 0, 3, 4, 5);
      GridLayout.Children.Add(ConferenceSetupTimeView, 0, 3, 4, 5);
      GridLayout.Children.Add(ConferenceSelectColleagueView, 0, 3, 4, 5);
      GridLayout.Children.Add(ConferenceSelectClientView, 0, 3, 4, 5);
      GridLayout.Children.Add(ConferenceTempMemberView, 0, 3, 4, 5);

      _expandMenu = true;
      ToggleImage.Source = AppImage.MenuHide;
      // Making the toggle as wide as the bar is high gives it a square area.
      ToggleImage.WidthRequest = NavigationBar.HeightRequest;
      ToggleImage.Tapping += ToggleImageOnTapping;
      NavigationBar.AdditionContent = ToggleImage;

      SeparateLine.Color = Color.Black;
      SearchBar.IsVisible = false;

      MenuLabels[ConferenceView].Text = AppResource.ConferenceTitle;
      MenuLabels[ConferenceView].ActiveImageSource = AppImage.Conference;
      MenuLabels[ConferenceView].DeactiveImageSource = AppImage.ConferenceGray;
      MenuLabels[ConferenceView].Tapping += ConferenceLabelOnTapping;
      
      MenuLabels[ConferenceSetupPasswordView].Text = AppResource.SetupPasswordTitle;
      MenuLabels[ConferenceSetupPasswordView].ActiveImageSource = AppImage.SetupPasswordButton;
      MenuLabels[ConferenceSetupPasswordView].DeactiveImageSource = AppImage.SetupPasswordButtonGray;
      MenuLabels[ConferenceSetupPasswordView].Tapping += ConferenceSetupPasswordViewLabelOnTapping;
      
      MenuLabels[ConferenceSetupTimeView].Text = AppResource.SetupTimeTitle;
      MenuLabels[ConferenceSetupTimeView].ActiveImageSource = AppImage.SetupTimeButton;
      MenuLabels[ConferenceSetupTimeView].DeactiveImageSource = AppImage.SetupTimeButtonGray;
      MenuLabels[ConferenceSetupTimeView].Tapping += ConferenceSetupTimeLabelOnTapping;

      MenuLabels[ConferenceSelectClientView].Text = AppResource.AddClientTitle;
      MenuLabels[ConferenceSelectClientView].ActiveImageSource = AppImage.AddClientButton;
      MenuLabels[ConferenceSelectClientView].DeactiveImageSource = AppImage.AddClientButtonGray;
      MenuLabels[ConferenceSelectClientView].Tapping += ConferenceSelectClientViewLabelOnTapping;

      MenuLabels[ConferenceSelectColleagueView].Text = AppResource.AddColleagueTitle;
      MenuLabels[ConferenceSelectColleagueView].ActiveImageSource = AppImage.AddColleagueButton;
      MenuLabels[ConferenceSelectColleagueView].DeactiveImageSource = AppImage.AddColleagueButtonGray;
      MenuLabels[ConferenceSelectColleagueView].Tapping += ConferenceSelectColleagueViewLabelOnTapping;

      MenuLabels[ConferenceTempMemberView].Text = AppResource.AddTempMemberTitle;
      MenuLabels[ConferenceTempMemberView].ActiveImageSource = AppImage.AddTempMemberButton;
      MenuLabels[ConferenceTempMemberView].DeactiveImageSource = AppImage.AddTempMemberButtonGray;
      MenuLabels[ConferenceTempMemberView].Tapping += ConferenceTempMemberViewLabelOnTapping;

      // The single-action overload passes this as the iOS action, so the smaller font is applied
      // only on iOS.
      Device.OnPlatform(() =>
      {
        foreach (var menuLabel in MenuLabels)
        {
          menuLabel.Value.FontSize = Device.GetNamedSize(NamedSize.Small, menuLabel.Value);
        }
      });

      foreach (var menuLabel in MenuLabels)
      {
        menuLabel.Value.Padding = new Thickness(0, 5);
      }
      
      // Selecting the conference view marks its button active and the other five grey before the
      // grid becomes Content.
      SetActiveView();
      Content = GridLayout;
    }

    private void OnDisappearing(object sender, EventArgs eventArgs)
    {
      Active = null;
    }

    /// <summary>
    /// Hiding the buttons alone would leave their rows taking space, so rows 0 to 2 are also set to
    /// zero height; showing restores Auto for the button rows and 1 for the separator.
    /// </summary>
    private void SetMenuVisible(bool value)
    {
      foreach (var menuLabel in MenuLabels)
      {
        menuLabel.Value.IsVisible = value;
      }
      SeparateLine.IsVisible = value;
      GridLayout.RowDefinitions[0].Height = value ? GridLength.Auto : 0;
      GridLayout.RowDefinitions[1].Height = value ? GridLength.Auto : 0;
      GridLayout.RowDefinitions[2].Height = (value ? 1 : 0);
    }

    /// <summary>
    /// Both branches hide the search bar; the icon shows MenuHide while the menu is expanded and
    /// MenuShow while collapsed.
    /// </summary>
    private void ToggleImageOnTapping(object sender, TapEventArgs tapEventArgs)
    {
      _expandMenu = !_expandMenu;
      if (_expandMenu)
      {
        SetMenuVisible(true);
        SetSearchBarVisible(false);
        ToggleImage.Source = AppImage.MenuHide;
      }
      else
      {
        SetMenuVisible(false);
        SetSearchBarVisible(false);
        ToggleImage.Source = AppImage.MenuShow;
      }
    }

    /// <summary>
    /// Acts only while one of the three selection views is active; for any other view neither the
    /// search bar nor row 3 changes. Row 3's height follows visibility, so a hidden bar leaves no
    /// gap.
    /// </summary>
    private void SetSearchBarVisible(bool value)
    {
      if (_activeView is ConferenceSelectClientView || _activeView is ConferenceSelectColleagueView || _activeView is ConferenceTempMemberView)
      {
        SearchBar.IsVisible = value;
        GridLayout.RowDefinitions[3].Height = value ? GridLength.Auto : 0;
      }
    }
  }
}

/*
 * Shows the details of the calendar event selected in the shared CalUICore instance and lets the
 * user act on it. On load, or when EventSelected fires while the current page equals ViewLocation,
 * UpdateUI shows the panes and plays the flash storyboard. It then renders the description into
 * RichText by splitting it into tag and text tokens, and for a recurring instance fetches the
 * series event through the hub to fill PageModel. RSVP buttons patch the user's attendee response
 * and push the returned event into the cache and CalUICore. Edit, delete and navigation buttons
 * hand off to CalUICore or the app window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data.Events;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using Astral.Data;
using Astral.Data.Enums;
using Astral.Data.Google;
using Astral.Data.Log;
using Astral.WinUI.ViewModels;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Windows.UI.Text;

namespace Astral.WinUI.Views;

public sealed partial class EventView : UserControl
{
    /// <summary>
    /// Looked up from the control's resources in the Loaded handler, so it is null before then;
    /// UpdateUI starts it with ?. for that reason.
    /// </summary>
    private Storyboard? eventFlash;

    public CalUICore ViewModel { get; set; }

    /// <summary>
    /// Names the page hosting this instance; it decides whether selection changes refresh this view
    /// and is sent along with close and delete requests.
    /// </summary>
    public static readonly DependencyProperty ViewLocationProperty = DependencyProperty.Register(nameof(ViewLocation), typeof(PageEnum), typeof(EventView), new PropertyMetadata(PageEnum.Default));

    public PageEnum ViewLocation { get => (PageEnum)GetValue(ViewLocationProperty); set => SetValue(ViewLocationProperty, value); }

    /// <summary>
    /// Regex to figure out if we probably have HTML data in our response
    /// </summary>
    /// <see href="https://stackoverflow.com/questions/2039504/regex-for-detecting-if-there-are-any-html-tags-in-an-input" />
    private readonly Regex htmlRegex = new("<[a-z][^<>]*(?:(?:[^/]\\s*)|(?:\\s*[^/]))>");

    public EventViewViewModel PageModel { get; set; } = new();

    public EventView()
    {
        // Assigned before InitializeComponent runs, so the shared instance is already in place
        // when the markup is built.
        ViewModel = CalUICore.Inst;
        InitializeComponent();
        // Every selection raised by the shared instance reaches this handler;
        // ViewModel_EventSelected filters by page.
        ViewModel.EventSelected += ViewModel_EventSelected;
        Loaded += EventView_Loaded;
    }

    private void DescWebView_CoreProcessFailed(WebView2 sender, Microsoft.Web.WebView2.Core.CoreWebView2ProcessFailedEventArgs args)
    {
    }

    private async void EventView_Loaded(object sender, RoutedEventArgs e)
    {
        eventFlash = Resources["FlashUpdate"] as Storyboard;

        // An event may already be selected before this control existed, in which case no
        // EventSelected arrives to trigger the first refresh.
        if (ViewModel.SelectedEvent != null)
            await UpdateUI();
    }

    /// <summary>
    /// Splits input into text and tag tokens in order, where a tag is any text from &lt; to the
    /// next &gt; with no angle bracket inside. For "a&lt;b&gt;c&lt;/b&gt;", the first match at 1
    /// adds "a" then "&lt;b&gt;" and moves to 4, the second at 5 adds "c" then "&lt;/b&gt;" and
    /// moves to 9, which is the length, so nothing trails. An empty input gives an empty list.
    /// </summary>
    private static IList<string> TokenizeString(string input)
    {
        var tokenList = new List<string>();

        var regex = new Regex(@"(\<[^<>]*\>)");
        var matches = regex.Matches(input);
        var lastPosition = 0;

        foreach (Match match in matches.Cast<Match>())
        {
            if (match.Index > lastPosition)
                tokenList.Add(input[lastPosition..match.Index]);
            tokenList.Add(match.Value);

            lastPosition = match.Index + match.Length;
        }

        if (lastPosition < input.Length)
            tokenList.Add(input[lastPosition..]);

        return tokenList;
    }

    /// <summary>
    /// Walks the tokens with formatting flags that tags switch on and off, and appends one
    /// Paragraph to RichText; UpdateUI clears the blocks first. Only exact tags without attributes
    /// are recognised, apart from &lt;a ...&gt;, so any other tag such as &lt;p&gt; reaches the
    /// final branch and is written as literal text.
    /// </summary>
    private void UpdateRTB(string strToTokenize)
    {
        // we just want to see newlines
        strToTokenize = strToTokenize.Replace("<br>", Environment.NewLine);

        // These stay in force across tokens until the matching closing tag resets them.
        var fontWeight = FontWeights.Normal;
        var fontStyle = FontStyle.Normal;
        var dec = TextDecorations.None;

        var isHyperlink = false;
        var hyperlink = string.Empty;
        var newLine = false;
        var isUl = false;
        var isOl = false;
        var isLi = false;

        // Reset by both <ol> and </ol>, and bumped for each text token written inside an <li> of
        // an <ol>. For "<ol><li>A</li><li>B</li></ol>" the output is a new line, "\t1. A", then a
        // new line, "\t2. B".
        var listLocation = 1;

        var paragraph = new Paragraph();

        foreach (var item in TokenizeString(strToTokenize))
        {
            var itemToWrite = item;

            if (item is "<b>" or "</b>")
                fontWeight = item == "<b>" ? FontWeights.Bold : FontWeights.Normal;
            else if (item is "<i>" or "</i>")
                fontStyle = item == "<i>" ? FontStyle.Italic : FontStyle.Normal;
            else if (item is "<u>" or "</u>")
                dec = item == "<u>" ? TextDecorations.Underline : TextDecorations.None;
            else if (item.StartsWith("<a") && item.EndsWith(">") || item == "</a>")
            {
                if (item.StartsWith("<a") && item.EndsWith(">"))
                {
                    isHyperlink = true;
                    hyperlink = string.Empty;
                    var match = Regex.Match(item, $"href=\"([^\"]*)\"");
                    if (match.Success)
                    {
                        var substring = match.Value;
                        // The match is the whole attribute, so [6..^1] drops the six characters of
                        // href=" and the closing quote; href="abc" gives abc.
                        hyperlink = substring[6..^1];
                    }
                }
                else
                {
                    isHyperlink = false;
                }
            }
            else if (item is "<ol>" or "</ol>")
            {
                isOl = item == "<ol>";
                listLocation = 1;
                newLine = true;
            }
            else if (item is "<ul>" or "</ul>")
            {
                isUl = item == "<ul>";
                newLine = true;
            }
            else if (item is "<li>" or "</li>")
            {
                isLi = item == "<li>";
                newLine = true;
            }
            else
            {
                // The prefix is added to each text token inside the item, so an item split by
                // formatting tags receives more than one prefix.
                if (isUl && isLi)
                    itemToWrite = "\t• " + itemToWrite;
                else if (isOl && isLi)
                    itemToWrite = $"\t{listLocation++}. " + itemToWrite;

                // List tags only set newLine, and the break is put before the next text written,
                // not at the tag itself.
                if (newLine)
                {
                    itemToWrite = Environment.NewLine + itemToWrite;
                    newLine = false;
                }

                if (isHyperlink)
                {
                    // With no href, the link text itself is tried as the address; if neither forms
                    // an absolute URI, the text is written as a normal styled run. Hyperlink runs
                    // ignore the bold, italic and underline state.
                    var linkToUse = !string.IsNullOrEmpty(hyperlink) ? hyperlink : itemToWrite;
                    if (!string.IsNullOrEmpty(linkToUse) && Uri.TryCreate(linkToUse, UriKind.Absolute, out var linkUri))
                    {
                        var hyperlinkBit = new Hyperlink
                        {
                            Foreground = new SolidColorBrush(Colors.LightBlue),
                            NavigateUri = linkUri,
                        };
                        hyperlinkBit.Inlines.Add(new Run { Text = itemToWrite });
                        paragraph.Inlines.Add(hyperlinkBit);
                    }
                    else
                    {
                        paragraph.Inlines.Add(new Run { Text = itemToWrite, FontWeight = fontWeight, FontStyle = fontStyle, TextDecorations = dec });
                    }
                }
                else
                {
                    paragraph.Inlines.Add(new Run { Text = itemToWrite, FontWeight = fontWeight, FontStyle = fontStyle, TextDecorations = dec });
                }
            }
        }

        RichText.Blocks.Add(paragraph);
    }

    private async void ViewModel_EventSelected(object? sender, EventArgs e)
    {
        // Several instances can be hosted on different pages, and only the one matching the
        // current page redraws.
        if (CalUICore.Inst.CurrentPage == ViewLocation)
            await UpdateUI();
    }

    private async Task UpdateUI()
    {
        var selectedEvent = ViewModel.SelectedEvent!;

        scroller.Visibility = Visibility.Visible;
        commandBar.Visibility = Visibility.Visible;
        eventFlash?.Begin();

        var descVal = selectedEvent.EventDesc;

        // UpdateRTB only appends, so old blocks have to go first.
        RichText.Blocks.Clear();
        if (!string.IsNullOrEmpty(descVal))
        {
            RichText.Visibility = Visibility.Visible;
            UpdateRTB(descVal);
        }
        else
        {
            RichText.Visibility = Visibility.Collapsed;
        }

        PageModel.EventResponse = selectedEvent.EventResponseStatus;

        // Cleared before the await so that a non-recurring event, or a failed fetch, does not
        // leave the previous event's series in place.
        PageModel.ClearRecurringData();

        if (selectedEvent.IsRecurringInstance && !string.IsNullOrEmpty(selectedEvent.RecurringSeriesId))
        {
            // Uses RecurringSeriesId as the event id to load the series event.
            var (code, evnt) = await AstrlHb.Inst.GCal.GetSingleEvent(selectedEvent.GAccountId, selectedEvent.CalId, selectedEvent.RecurringSeriesId);
            if (code is CalendarOpsResult.Success)
                PageModel.SetRecurringSeries(evnt);
        }
    }

    private void ClosePane_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.FireDetailPaneAction(new()
        {
            Action = EventDetailAction.Close,
            Location = ViewLocation
        });
    }

    private void Edit_Click(object sender, RoutedEventArgs e)
    {
        CalUICore.Inst.SetEditEvent(ViewModel.SelectedEvent!);
        (Application.Current as App)!.Window.NavigateToEventEdit();
    }

    private async void RSVP_Click(object sender, RoutedEventArgs e)
    {
        // Guards against a second RSVP while a patch is in flight; finally resets the flag even
        // when the call throws.
        if (PageModel.IsUpdating)
            return;

        PageModel.IsUpdating = true;

        try
        {
            // The button Tag both picks the enum value and is sent unchanged as the attendee
            // response status.
            var buttonPressedStatus = (sender as FrameworkElement)?.Tag as string;

            // -1 marks "no recognised tag"; the check below skips the network call when the switch
            // left it unchanged.
            var newStatus = unchecked((EventResponseEnum)(-1));

            switch (buttonPressedStatus)
            {
                case "accepted":
                    newStatus = EventResponseEnum.Accepted;
                    break;

                case "declined":
                    newStatus = EventResponseEnum.Declined;
                    break;

                case "tentative":
                    newStatus = EventResponseEnum.Tentative;
                    break;

                default:
                    break;
            }

            if (newStatus != unchecked((EventResponseEnum)(-1)))
            {
                var account = await AstrlHb.Inst.GAccts.GetAccount(ViewModel.SelectedEvent!.GAccountId);
                if (account != null)
                {
                    // The patch body has only the current account's attendee entry with the new
                    // status, plus the calendar and event ids.
                    var evnt = new GoogleEvent
                    {
                        Attendees =
                            [
                                new()
                                {
                                    Email = account.Email,
                                    ResponseStatus = buttonPressedStatus,
                                }
                            ],

                        CalId = ViewModel.SelectedEvent!.CalId,
                        Id = ViewModel.SelectedEvent!.EventId,
                    };

                    var (code, returnEvent) = await AstrlHb.Inst.GCal.PatchEvent(evnt, account, evnt.CalId!);

                    if (code is CalendarOpsResult.Success)
                    {
                        PageModel.EventResponse = newStatus;
                        MainWindowVM.Inst.FirePopupNotification(null, new()
                        {
                            Title = "Updated RSVP successfully",
                            Type = InfoBarSeverity.Success,
                        });

                        // Writing the returned event to the cache and to CalUICore lets other
                        // views show the new response.
                        await AstrlHb.Inst.GCal.UpdateCacheWithLocalEvent(returnEvent);
                        CalUICore.Inst.AddEvents([returnEvent]);
                    }
                    else
                    {
                        MainWindowVM.Inst.FirePopupNotification(null, new()
                        {
                            Title = "Sorry, we had a problem updating your RSVP :(",
                            Type = InfoBarSeverity.Error,
                        });
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged, so no popup is shown on that path.
            Logger.CaptureException(ex);
        }
        finally
        {
            PageModel.IsUpdating = false;
        }
    }

    private void OpenMain_Click(object sender, RoutedEventArgs e)
    {
        (Application.Current as App)!.Window.NavigateToEventView(false);
    }

    private void CloseWindow_Click(object sender, RoutedEventArgs e)
    {
        (Application.Current as App)!.Window.GoBack();
    }

    private void EditSeries_Click(object sender, RoutedEventArgs e)
    {
        // Edits the series event loaded by UpdateUI rather than the selected instance.
        CalUICore.Inst.SetEditEvent(new EventEditVM(PageModel.RecurringSeries!, false));
        (Application.Current as App)!.Window.NavigateToEventEdit();
    }

    private async void Delete_Click(object sender, RoutedEventArgs e)
    {
        // Same call as DeleteSeries_Click except that this passes the selected instance and false
        // for the last argument.
        await CalUICore.Inst.DeleteEvent(XamlRoot, CalUICore.Inst.SelectedEvent!, ViewLocation, false);
    }

    private async void DeleteSeries_Click(object sender, RoutedEventArgs e)
    {
        var evnt = CalUICore.Inst.SelectedEvent!;

        // Fetches the series event again instead of reusing PageModel's; if the fetch fails or
        // returns null, nothing is deleted and no message is shown.
        var (code, remoteEvent) = await AstrlHb.Inst.GCal.GetSingleEvent(evnt.GAccountId, evnt.CalId!, evnt.RecurringSeriesId!);

        if (code is CalendarOpsResult.Success && remoteEvent is not null)
            await CalUICore.Inst.DeleteEvent(XamlRoot, new(remoteEvent), ViewLocation, true);
    }
}

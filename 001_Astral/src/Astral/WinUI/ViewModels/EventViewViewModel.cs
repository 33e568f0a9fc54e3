using Astral.Core.Calendar.UI.Controls;
using Astral.Data.Enums;
using Astral.Data.Google;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The event view's own state: the RSVP answer shown on the Yes/No/Maybe buttons, the series of a
/// recurring instance, and whether a request is running.
/// </summary>
public partial class EventViewViewModel : ObservableObject
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AcceptedBrush), nameof(DeclinedBrush), nameof(MaybeBrush))]
    public partial EventResponseEnum EventResponse { get; set; }

    [ObservableProperty]
    public partial bool IsUpdating { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(LoadedRecurringSeries), nameof(RecurringReadbleString))]
    public partial GoogleEvent RecurringSeries { get; private set; }

    public bool LoadedRecurringSeries => RecurringSeries != null;

    /// <summary>
    /// The series' rule in words, e.g. "Repeats every 2 weeks".
    /// </summary>
    public string RecurringReadbleString
    {
        get
        {
            var rule = RecurringSeries?.Recurrence?.FirstOrDefault(r => r.StartsWith("RRULE:"));
            if (string.IsNullOrEmpty(rule))
            {
                return string.Empty;
            }

            var model = new RecurringEditModel();
            model.RRule = rule;
            return model.Interval == 1 ? $"Repeats every {model.IntervalUnitText}" : $"Repeats every {model.Interval} {model.IntervalUnitText}";
        }
    }

    public Brush AcceptedBrush => ResponseBrush(EventResponseEnum.Accepted);
    public Brush DeclinedBrush => ResponseBrush(EventResponseEnum.Declined);
    public Brush MaybeBrush => ResponseBrush(EventResponseEnum.Tentative);

    /// <summary>
    /// The button of the current answer is tinted with the accent colour.
    /// </summary>
    private Brush ResponseBrush(EventResponseEnum response) =>
        EventResponse == response
            ? (Brush)Application.Current.Resources["AccentFillColorDefaultBrush"]
            : new SolidColorBrush(Colors.Transparent);

    public void ClearRecurringData() => RecurringSeries = null;

    public void SetRecurringSeries(GoogleEvent series) => RecurringSeries = series;

    /// <summary>
    /// Open and Close pane: shown where the view sits in a calendar page's pane.
    /// </summary>
    public Visibility ShowInWindow(PageEnum location) => location != PageEnum.ViewEvent ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Back: shown where the view fills the event page.
    /// </summary>
    public Visibility ShowInPane(PageEnum location) => location == PageEnum.ViewEvent ? Visibility.Visible : Visibility.Collapsed;
}

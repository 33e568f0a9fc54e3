/*
 * Builds the week view's columns in code each time a week is loaded. WeeklyPageViewModel loads the
 * days and events. BuildColumns then clears weekPanel and lays out an hour-label column followed
 * by one canvas per day. Each day canvas has a fixed-height header holding the date and the
 * whole-day events, 24 hour lines, and timed events placed at the slots the page model computes.
 * The week buttons, a change of view type and any CalUICore event update all go through Reload, so
 * data and layout are rebuilt together.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.ViewModels;
using Astral.Data.Enums;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Astral.WinUI.Views;

/// <summary>
/// The week view: an hour column and one column per day (its name and all-day events on top, the
/// timed events placed by time), as wide as the view type says. A click on an event opens it in
/// the page's pane.
/// </summary>
public sealed partial class WeeklyView : UserControl
{
    public CalUICore Core { get; } = CalUICore.Inst;

    public WeeklyPageViewModel PageModel { get; } = new();

    /// <summary>
    /// Room above the hour grid for the day name and whole-day events. Every vertical position in
    /// the grid is shifted down by it.
    /// </summary>
    private const double HeaderHeight = 72;

    public WeeklyView()
    {
        InitializeComponent();
        // Only the start is set here. Nothing is drawn until SetViewType or an event update calls
        // Reload.
        PageModel.WeekStart = WeeklyPageViewModel.ThisWeekStart();
        Core.EventsUpdated += async (sender, e) => await Reload(PageModel.WeekStart);
    }

    public async Task SetViewType(WeeklyViewEnum viewType)
    {
        // Unknown falls back to the plain week view.
        PageModel.ViewType = viewType == WeeklyViewEnum.Unknown ? WeeklyViewEnum.WeekView : viewType;
        await Reload(PageModel.WeekStart);
    }

    private async Task Reload(DateOnly weekStart)
    {
        // The columns are built from Days, DayWidth and HourMarks, read from PageModel after this
        // load finishes.
        await PageModel.LoadWeek(weekStart);
        BuildColumns();
    }

    private async void PreviousWeek_Click(object sender, RoutedEventArgs e) => await Reload(PageModel.WeekStart.AddDays(-UIConsts.DaysInWeek));

    private async void NextWeek_Click(object sender, RoutedEventArgs e) => await Reload(PageModel.WeekStart.AddDays(UIConsts.DaysInWeek));

    private async void Today_Click(object sender, RoutedEventArgs e) => await Reload(WeeklyPageViewModel.ThisWeekStart());

    private void BuildColumns()
    {
        // Clearing first makes each rebuild replace the previous week rather than add to it.
        weekPanel.Children.Clear();

        var hours = new Canvas { Width = 56, Height = HeaderHeight + UIConsts.Wk.DayHeight };
        foreach (var mark in PageModel.HourMarks)
        {
            var label = new TextBlock { Text = mark.TimeString, FontSize = 12, Opacity = 0.7 };
            // A label sits on its hour's line: with an hour height of 50, 9:00 goes to 72 + 450 =
            // 522.
            Canvas.SetTop(label, HeaderHeight + mark.Time.Hour * UIConsts.Wk.HourHeight);
            hours.Children.Add(label);
        }

        weekPanel.Children.Add(hours);

        var selector = (WeeklyEventTemplateSelector)Resources["EventTemplates"];
        // A translucent grey (alpha 60 of 255) shared by every hour line of the week.
        var lineBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(60, 128, 128, 128));
        foreach (var day in PageModel.Days)
        {
            var column = new Canvas
            {
                Width = PageModel.DayWidth,
                Height = HeaderHeight + UIConsts.Wk.DayHeight
            };

            var header = new StackPanel { Width = PageModel.DayWidth, Padding = new Thickness(6, 0, 6, 0) };
            header.Children.Add(new TextBlock { Text = day.Key.ToString("ddd d"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            // Whole-day events go on top; timed ones (also those running past midnight) by time.
            var allDayEvents = day.Where(ev => ev.IsFullDayEvent || ev.IsMultiDay && ev.StartDateTime.TimeOfDay == TimeSpan.Zero).ToList();
            // In the filter above, && binds tighter than ||. An event counts as whole-day if it is
            // flagged full-day, or if it spans several days and starts exactly at midnight. A
            // multi-day event starting at 14:00 stays in the timed grid.
            foreach (var allDay in allDayEvents)
            {
                // 12 narrower than the column to fit the header's 6-pixel padding on each side. A
                // NaN height lets each block size to its content.
                header.Children.Add(EventBlock(allDay, selector, PageModel.DayWidth - 12, double.NaN));
            }

            column.Children.Add(header);

            for (var hour = 0; hour < 24; hour++)
            {
                var line = new Border { Width = PageModel.DayWidth, Height = 1, Background = lineBrush };
                Canvas.SetTop(line, HeaderHeight + hour * UIConsts.Wk.HourHeight);
                column.Children.Add(line);
            }

            // Except leaves only the timed events. As a set operation it also yields each event
            // once, even if the day lists it twice.
            foreach (var ev in day.Except(allDayEvents))
            {
                // The slot is relative to the top of the hour grid, so the block is then shifted
                // down by HeaderHeight.
                var (top, height) = WeeklyPageViewModel.GetEventSlot(ev, day.Key);
                var block = EventBlock(ev, selector, PageModel.DayWidth - UIConsts.Wk.DayBorderWidth, height);
                Canvas.SetTop(block, HeaderHeight + top);
                // The block is DayBorderWidth narrower than the column and offset by half of that,
                // which leaves an equal gap on each side.
                Canvas.SetLeft(block, UIConsts.Wk.DayBorderWidth / 2d);
                column.Children.Add(block);
            }

            weekPanel.Children.Add(column);
        }
    }

    private Button EventBlock(WeeklyViewEvent ev, WeeklyEventTemplateSelector selector, double width, double height)
    {
        // The button's content is the event itself, shown through the template the selector picks,
        // over a 60% opaque fill of the event's classic colour.
        var block = new Button
        {
            DataContext = ev,
            Content = ev,
            ContentTemplate = selector.SelectTemplate(ev),
            Width = width,
            Height = height,
            Padding = new Thickness(4, 2, 4, 2),
            HorizontalContentAlignment = HorizontalAlignment.Left,
            VerticalContentAlignment = VerticalAlignment.Top,
            Background = new SolidColorBrush(ev.ColorClassicObj) { Opacity = 0.6 }
        };
        // A click passes the event to CalUICore with WkView as the page it came from.
        block.Click += (sender, e) => Core.SetSelectedEvent(ev, PageEnum.WkView);
        return block;
    }
}

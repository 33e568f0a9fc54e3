using Astral.Core.Calendar.UI.Events;
using Astral.Data.Enums;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.Core.Calendar.UI.Controls;

/// <summary>
/// The day-overflow popup: a teaching tip listing every event of the selected day
/// (Core.DaySelectedEvents); clicking one selects it in the view at ViewLocation.
/// </summary>
public sealed class DayEventsPopupTip : UserControl
{
    public static readonly DependencyProperty ViewLocationProperty =
        DependencyProperty.Register(nameof(ViewLocation), typeof(PageEnum), typeof(DayEventsPopupTip), new PropertyMetadata(PageEnum.MonthView));

    public static readonly DependencyProperty IsOpenProperty =
        DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(DayEventsPopupTip), new PropertyMetadata(false, (d, e) => ((DayEventsPopupTip)d).OnIsOpenChanged((bool)e.NewValue)));

    private readonly TeachingTip tip = new() { IsLightDismissEnabled = true };
    private readonly ListView list = new() { IsItemClickEnabled = true, SelectionMode = ListViewSelectionMode.None, DisplayMemberPath = nameof(EventCommon.EventName) };

    public PageEnum ViewLocation { get => (PageEnum)GetValue(ViewLocationProperty); set => SetValue(ViewLocationProperty, value); }

    public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

    public CalUICore Core { get; set; } = CalUICore.Inst;

    public DayEventsPopupTip()
    {
        tip.Content = list;
        tip.Closed += (sender, e) => IsOpen = false;
        list.ItemClick += (sender, e) =>
        {
            if (e.ClickedItem is EventCommon ev)
            {
                Core.SetSelectedEvent(ev, ViewLocation);
                IsOpen = false;
            }
        };
        Content = tip;
    }

    private void OnIsOpenChanged(bool open)
    {
        if (open)
        {
            tip.Title = Core.DaySelected.ToString("D");
            list.ItemsSource = Core.DaySelectedEvents;
        }

        tip.IsOpen = open;
    }
}

/*
 * Code-behind for the monthly view page that drives its event detail side pane like the other
 * calendar pages. It reacts only to CalUICore events whose Location is MonthView. An Open
 * selection mounts EventSideView and widens dayPaneColumn, and a Close empties the holder and
 * collapses the column after 200 ms.
 */
using Astral.Core.Calendar.UI;
using Astral.Core.ViewModels.Events;
using Astral.Data.Enums;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;

namespace Astral.WinUI.Pages.Calendar
{
    public sealed partial class MonthlyViewPage : Page
    {
        public MonthlyViewPage()
        {
            InitializeComponent();
            CalUICore.Inst.DetailPaneAction += Inst_DetailPaneAction;
            CalUICore.Inst.EventSelected += Inst_EventSelected;
            CalUICore.Inst.MonthlySettingsOpenToggle += Inst_MonthlySettingsOpenToggle;
        }
        MonthlyPaneViewType currentViewType = MonthlyPaneViewType.Events;
        private void Inst_MonthlySettingsOpenToggle(object? sender, MonthlySettingsVisArgs e)
        {
        }

        private void Inst_EventSelected(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            if (e.Action == Core.Data.Events.EventDetailAction.Open && e.Location == Data.Enums.PageEnum.MonthView)
            {
                if (EventViewHolder.Content == null)
                    EventViewHolder.Content = EventSideView;
                if (dayPaneColumn.Width.Value < 20)
                    dayPaneColumn.Width = new(300);
            }
        }

        private async void Inst_DetailPaneAction(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            if (e.Action == Core.Data.Events.EventDetailAction.Close && e.Location == Data.Enums.PageEnum.MonthView)
            {
                if (EventViewHolder.Content != null)
                    EventViewHolder.Content = null;
                // Because this handler is async void, it returns to the event raiser at this
                // await. The column shrinks only after the holder has been emptied and the delay
                // has passed.
                await Task.Delay(200);
                dayPaneColumn.Width = new(0);
            }
        }
    }
}

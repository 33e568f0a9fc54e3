/*
 * Code-behind for the agenda page that opens and closes an event detail side pane in response to
 * events raised by the shared CalUICore instance. An Open selection puts EventSideView into
 * EventViewHolder and widens dayPaneColumn to 300 if it is collapsed. A Close empties the holder,
 * waits 200 ms, then sets the column width to zero.
 */
using Astral.Core.Calendar.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Threading.Tasks;
using Windows.System;

namespace Astral.WinUI.Pages.Calendar
{
    public sealed partial class AgendaPage : Page
    {
        public AgendaPage()
        {
            InitializeComponent();
            // Every calendar page subscribes to these shared events, so each handler checks
            // e.Location and reacts only to AgendaSegCal, the location AgendaView selects with.
            CalUICore.Inst.DetailPaneAction += Inst_DetailPaneAction;
            CalUICore.Inst.EventSelected += Inst_EventSelected;
        }

        private void Inst_EventSelected(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            if (e.Action == Core.Data.Events.EventDetailAction.Open && e.Location == Data.Enums.PageEnum.AgendaSegCal)
            {
                if (EventViewHolder.Content == null)
                    EventViewHolder.Content = EventSideView;
                // A width under 20 counts as collapsed, so a pane that is already open keeps its
                // current width.
                if (dayPaneColumn.Width.Value < 20)
                    dayPaneColumn.Width = new(300);
            }
        }

        private async void Inst_DetailPaneAction(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            if (e.Action == Core.Data.Events.EventDetailAction.Close && e.Location == Data.Enums.PageEnum.AgendaSegCal)
            {
                if (EventViewHolder.Content != null)
                    EventViewHolder.Content = null;
                await Task.Delay(200);
                dayPaneColumn.Width = new(0);
            }
        }
    }
}

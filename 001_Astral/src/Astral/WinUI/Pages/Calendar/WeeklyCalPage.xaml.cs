/*
 * Code-behind for the weekly calendar page. On navigation it chooses the view type that weeklyView
 * starts in. It also shows or hides its event detail side pane in response to CalUICore events
 * whose Location is WkView, as the agenda and monthly pages do.
 */
using Astral.Core.Calendar.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Threading.Tasks;

namespace Astral.WinUI.Pages.Calendar
{
    public sealed partial class WeeklyCalPage : Page
    {
        public WeeklyCalPage()
        {
            InitializeComponent();
            CalUICore.Inst.DetailPaneAction += Inst_DetailPaneAction;
            CalUICore.Inst.EventSelected += Inst_EventSelected;
        }
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Any parameter that is not a WeeklyViewEnum falls back to the sentinel -1, meaning no
            // start view was given. For example, navigating with a null parameter uses the stored
            // WeeklyStartupView preference.
            var startView = e.Parameter as Data.Enums.WeeklyViewEnum? ?? (Data.Enums.WeeklyViewEnum)(-1);
            if (startView == (Data.Enums.WeeklyViewEnum)(-1))
                startView = Core.Hubs.AstrlHb.Inst.LocalStore.GetPrefs().WeeklyStartupView;
            // The override is async void, so navigation completes before SetViewType finishes.
            await weeklyView.SetViewType(startView);
        }
        private void Inst_EventSelected(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            if (e.Action == Core.Data.Events.EventDetailAction.Open && e.Location == Data.Enums.PageEnum.WkView)
            {
                if (EventViewHolder.Content == null)
                    EventViewHolder.Content = EventSideView;
                if (dayPaneColumn.Width.Value < 20)
                    dayPaneColumn.Width = new(300);
            }
        }

        private async void Inst_DetailPaneAction(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            if (e.Action == Core.Data.Events.EventDetailAction.Close && e.Location == Data.Enums.PageEnum.WkView)
            {
                if (EventViewHolder.Content != null)
                    EventViewHolder.Content = null;
                await Task.Delay(200);
                dayPaneColumn.Width = new(0);
            }
        }
    }
}

#nullable enable
using System;
using CommunityToolkit.Mvvm.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Astral.Core.Calendar.UI.Events;

namespace Astral.WinUI.Views {
    public sealed partial class AgendaView : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer? agendaScrollViewer;
        private global::Microsoft.UI.Xaml.Controls.ItemsStackPanel? agendaPanel;

        private ViewModels.AgendaViewModel PageViewModel { get; set; }

        public AgendaView()
        {
            InitializeComponent();
            this.Loaded += AgendaView_Loaded;
            PageViewModel = new ViewModels.AgendaViewModel(false);
            Astral.Core.Calendar.UI.CalUICore.Inst.EventsUpdated += Cal_EventsUpdated;
            Astral.Core.Calendar.UI.CalUICore.Inst.DetailPaneAction += Inst_DetailPaneAction;
        }

        private void Inst_DetailPaneAction(object? sender, Core.Data.Events.EventDetailPaneArgs e)
        {
            // Only closing the pane for the agenda's own location clears the list selection; -1
            // means nothing is selected.
            if (e.Action == Core.Data.Events.EventDetailAction.Close && e.Location == Data.Enums.PageEnum.AgendaSegCal)
            {
                agendaListView.SelectedIndex = -1;
            }
        }

        private async void Cal_EventsUpdated(object? sender, Core.Data.Events.SyncEventArgs e)
        {
            // A delta changes the list in place. A full reload rebuilds it, so the scroll offset
            // is saved first and restored afterwards without animation.
            if (e.IsDelta)
            {
                await PageViewModel.UpdateEventsDelta(e);
            }
            else
            {
                double storedVertOffset = agendaScrollViewer.VerticalOffset;
                await PageViewModel.UpdateEvents();
                agendaScrollViewer.ChangeView(0d, storedVertOffset, null, true);
            }
        }

        private async void AgendaView_Loaded(object sender, RoutedEventArgs e)
        {
            // The list's ScrollViewer and items panel come from its template, so they are looked
            // up once the control has loaded.
            agendaScrollViewer = Helpers.ScrollHelper.GetScrollViewer(agendaListView);
            agendaPanel = agendaListView.ItemsPanelRoot as ItemsStackPanel;
            // Today can only be scrolled to after the groups exist.
            await PageViewModel.UpdateEvents();
            navToToday();
        }

        private void navToToday()
        {
            // Groups are keyed by date. A day without events has no group, so there is no scroll.
            var todayEvent = PageViewModel.Events.FirstGroupByKeyOrDefault(DateOnly.FromDateTime(DateTime.Today));
            if (todayEvent != null)
            {
                agendaListView.ScrollIntoView(todayEvent);
            }
        }

        private void agendaRepeater_ElementClearing(global::Microsoft.UI.Xaml.Controls.ItemsRepeater sender, global::Microsoft.UI.Xaml.Controls.ItemsRepeaterElementClearingEventArgs args)
        {

        }

        private void agendaRepeater_ElementPrepared(global::Microsoft.UI.Xaml.Controls.ItemsRepeater sender, global::Microsoft.UI.Xaml.Controls.ItemsRepeaterElementPreparedEventArgs args)
        {

        }

        private void today_Tapped(object sender, global::Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            navToToday();
        }

        private void agendaListView_SelectionChanged(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            if (agendaListView.SelectedItem is AgendaEvent item)
            {
                // Selection reports AgendaSegCal, the location the pane-close handler above
                // checks.
                Astral.Core.Calendar.UI.CalUICore.Inst.SetSelectedEvent(item, Data.Enums.PageEnum.AgendaSegCal);
            }
        }

        private void OpenEvent_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if ((sender as MenuFlyoutItem).DataContext is AgendaEvent item)
            {
                // Open uses the Agenda location and the window's event page, not the pane.
                Astral.Core.Calendar.UI.CalUICore.Inst.SetSelectedEvent(item, Data.Enums.PageEnum.Agenda, null);
                (Application.Current as App).Window.NavigateToEventView(false);
            }
        }

        private void OpenEventPane_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if ((sender as MenuFlyoutItem).DataContext is AgendaEvent item)
            {
                Astral.Core.Calendar.UI.CalUICore.Inst.SetSelectedEvent(item, Data.Enums.PageEnum.AgendaSegCal);
            }
        }

        private void EditEvent_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if ((sender as MenuFlyoutItem).DataContext is AgendaEvent item)
            {
                Astral.Core.Calendar.UI.CalUICore.Inst.SetEditEvent(item);
                (Application.Current as App).Window.NavigateToEventEdit();
            }
        }

        private async void EditEventSeries_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Only a recurring instance with a series id gets here. The series event itself is
            // fetched and edited, not this instance.
            if ((sender as MenuFlyoutItem).DataContext is AgendaEvent item && item?.IsRecurringInstance == true && !string.IsNullOrEmpty(item.RecurringSeriesId))
            {
                var (opResult, seriesEvent) = await Core.Hubs.AstrlHb.Inst.GCal.GetSingleEvent(item.GAccountId, item.CalId, item.RecurringSeriesId);
                if (opResult == Core.Hubs.GCal.CalendarOpsResult.Success)
                {
                    Core.Calendar.UI.CalUICore.Inst.SetEditEvent(new Core.Calendar.UI.Events.EventEditVM(seriesEvent, false));
                    (Application.Current as App).Window.NavigateToEventEdit();
                }
                else
                {
                    // If the fetch fails, an error notice is shown and the editor is not opened.
                    Data.MainWindowVM.Inst.FirePopupNotification(this, new Core.Popups.PopupNotifEventArgs()
                    {
                        Type = InfoBarSeverity.Error,
                        Title = "Sorry, we had an issue getting that series of events"
                    });
                }
            }
        }

        private async void DeleteEvent_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            AgendaEvent item = (sender as MenuFlyoutItem).DataContext as AgendaEvent;
            await Astral.Core.Calendar.UI.CalUICore.Inst.DeleteEvent(XamlRoot, item, Data.Enums.PageEnum.AgendaSegCal, false);
        }

        private void CreateEvent_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // The group's key is its date; an item outside a group falls back to today. The start
            // is that date at the current time plus an hour. At 14:35 on a December 20 group, that
            // gives 15:35 to 16:35. At 23:30, the start rolls over to 00:30 the next day.
            DateOnly datum = (DateOnly)(((sender as MenuFlyoutItem).DataContext as IReadOnlyObservableGroup)?.Key ?? DateOnly.FromDateTime(DateTime.Now));
            Astral.Data.Google.GoogleEvent googleEvent = new Astral.Data.Google.GoogleEvent();
            DateTime newStartTime = datum.ToDateTime(TimeOnly.FromTimeSpan(DateTimeOffset.Now.TimeOfDay)).AddHours(1);
            googleEvent.Start = new Google.Apis.Calendar.v3.Data.EventDateTime()
            {
                DateTimeDateTimeOffset = newStartTime
            };
            googleEvent.End = new Google.Apis.Calendar.v3.Data.EventDateTime()
            {
                DateTimeDateTimeOffset = newStartTime.AddHours(1),
            };
            Astral.Core.Calendar.UI.CalUICore.Inst.SetCreatedEvent(googleEvent, false);
        }
    }
}

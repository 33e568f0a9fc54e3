/*
 * Builds the tray popup page and gives its view model a date range centred on the current local
 * time. The Loaded and calendar day-item handlers are attached but do nothing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;

namespace Astral.WinUI.Pages.TrayPopup
{
    public sealed partial class TrayPopupPage : Page
    {
        public ViewModels.TrayPopupViewModel PageModel { get; set; }

        public TrayPopupPage()
        {
            InitializeComponent();

            Loaded += TrayPopupPage_Loaded;


            var minValue = DateTimeOffset.Now.AddDays(-1092);
            // Adding twice the offset to minValue puts maxValue 1092 days after now.
            var maxValue = minValue.AddDays(1092 * 2);

            PageModel = new(minValue, maxValue);
        }

        private void TrayPopupPage_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void CalendarView_CalendarViewDayItemChanging(CalendarView sender, CalendarViewDayItemChangingEventArgs args)
        {

        }
    }
}

using Astral.Core.Calendar;
using Astral.Core.Hubs;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Pages.Calendar
{
    /// <summary>
    /// An empty page that can be used on its own or navigated to within a Frame.
    /// </summary>
    public sealed partial class EventViewPage : Page
    {
        public EventViewPage()
        {
            // Loads the paired XAML, which holds the event view showing the selected event.
            InitializeComponent();
        }
    }
}

using Astral.Core.Calendar;
using Astral.Core.Calendar.UI;
using Astral.Core.Hubs;
using Google.Apis.Calendar.v3.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Pages.Calendar
{
    /// <summary>
    /// An empty page that can be used on its own or navigated to within a Frame.
    /// </summary>
    public sealed partial class EditEventPage : Page
    {
        public EditEventPage()
        {
            // Loads the paired XAML: the event editor on the event CalUICore.SetEditEvent chose.
            InitializeComponent();
        }
    }
}

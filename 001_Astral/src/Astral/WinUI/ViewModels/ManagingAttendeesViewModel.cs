using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The attendees bar of the event being edited.
/// </summary>
public partial class ManagingAttendeesViewModel : ObservableObject
{
    public EventEditVM Event { get; } = CalUICore.Inst.SelectedEditEvent;

    [ObservableProperty]
    public partial bool SavingInProgress { get; set; }

    public string Title => $"Attendees of {Event?.EditSummary}";
}

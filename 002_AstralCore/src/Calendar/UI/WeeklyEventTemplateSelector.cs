using Astral.Core.Calendar.UI.Events;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.Core.Calendar.UI;

/// <summary>
/// Picks the week view's event template by the event's length: the shorter the block, the less
/// it shows.
/// </summary>
public class WeeklyEventTemplateSelector : DataTemplateSelector
{
    public DataTemplate MinimumTemplate { get; set; }
    public DataTemplate ShortEvent { get; set; }
    public DataTemplate NormalEvent { get; set; }
    public DataTemplate LongEvent { get; set; }

    protected override DataTemplate SelectTemplateCore(object item)
    {
        if (item is not EventCommon ev)
        {
            return NormalEvent;
        }

        var minutes = (ev.ActualEndDateTime - ev.StartDateTime).TotalMinutes;
        return minutes <= 15 ? MinimumTemplate
            : minutes <= 45 ? ShortEvent
            : minutes <= 120 ? NormalEvent
            : LongEvent;
    }

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
}

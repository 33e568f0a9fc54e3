using System;
using Astral.Data.Enums;
using Microsoft.Toolkit.Uwp.Notifications;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Astral.Core.Converters;

/// <summary>
/// Colours a cancel-changes control from a Virgin value so it only looks active when there is
/// something to cancel.
/// </summary>
public class CancelChangesColorConverter : IValueConverter
{
    // Define two properties to hold the color values
    public SolidColorBrush DisabledShade { get; set; }
    public SolidColorBrush NormalColor { get; set; }

    // This method is called when the source notifies the binding engine
    // that a property has changed. It returns an object that is then
    // converted to the target type of the binding.
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        Virgin? virgin = null;
        if (value is Virgin)
        {
            virgin = (Virgin)value;
            // Only a Virgin above None gets NormalColor; null, None, lower values and any other
            // type all get DisabledShade.
            return virgin != null && virgin > Virgin.None ? NormalColor : DisabledShade;
        }
        else
            return DisabledShade;
    }

    // This method is called when the target notifies the binding engine
    // that a property has changed. Converting back is not supported.
    public object ConvertBack(object value, Type targetType, object parameter, string language) => DependencyProperty.UnsetValue;
}

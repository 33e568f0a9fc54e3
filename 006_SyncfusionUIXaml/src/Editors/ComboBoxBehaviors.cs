using System.Collections.Generic;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Chooses the items a <see cref="SfComboBox"/> shows for the typed text (see <see cref="ComboBoxFilterBehavior"/>).
    /// </summary>
    public interface IComboBoxFilterBehavior
    {
        List<int> GetMatchingIndexes(SfComboBox source, ComboBoxFilterInfo filterInfo);
    }

    /// <summary>
    /// Chooses the item a <see cref="SfComboBox"/> highlights for the typed text (see <see cref="ComboBoxSearchBehavior"/>).
    /// </summary>
    public interface IComboBoxSearchBehavior
    {
        int GetHighlightIndex(SfComboBox source, ComboBoxSearchInfo searchInfo);
    }
}

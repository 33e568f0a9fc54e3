using System.Collections.Generic; 
using System.Linq;
using static Syncfusion.UI.Xaml.Editors.SfComboBox;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Defines the <see cref="ComboBoxFilterBehavior"/>.
    /// </summary>
    public class ComboBoxFilterBehavior : IComboBoxFilterBehavior
    {
        /// <summary>
        /// Returns a collection of items that match the specified filter criteria.
        /// </summary>
        /// <param name="source">The <see cref="SfComboBox" /> whose <see cref="SfComboBox.Items"/> collection is filtered.</param>
        /// <param name="filterInfo">An <see cref="ComboBoxFilterInfo"/> that describes the filter criteria.</param>
        /// <returns> 
        /// An  <see cref="ComboBoxFilterInfo"/> of type <see cref="List{int}"/> that contains the matching object index from the <see cref="SfComboBox"/> collection.
        /// </returns>
        public virtual List<int> GetMatchingIndexes(SfComboBox source, ComboBoxFilterInfo filterInfo)
        {

            var filteredIndexes = new List<int>();

            // A null combo box, null Items or null filter text gives an empty list.
            if (source?.Items != null && filterInfo?.Text != null)
            {
                // Indexes follow the order that FilterSuggestion returns. A suggestion that is not
                // in Items adds -1.
                filteredIndexes.AddRange(source.FilterSuggestion(filterInfo.Text).Select(item => source.Items.IndexOf(item)));
            }

            return filteredIndexes;
        }
    }
}

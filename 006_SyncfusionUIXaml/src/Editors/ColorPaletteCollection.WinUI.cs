using System.Collections.ObjectModel;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a list of <see cref="ColorModel"/> which contains the data of the ColorPalette.
    /// </summary>
    public class ColorCollection : ObservableCollection<ColorModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorCollection"/> class.
        /// </summary>
        public ColorCollection()
        {
        }
    }
}

// Stands in for AssyntSoftware.WinUI3Controls' SimpleColorPicker (not served): a button showing the
// chosen colour whose flyout holds the palette, CellsPerColumn cells to a column; a click picks Color.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace AssyntSoftware.WinUI3Controls
{
    public class SimpleColorPicker : UserControl
    {
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register(nameof(Color), typeof(Color), typeof(SimpleColorPicker), new PropertyMetadata(default(Color), (d, e) => ((SimpleColorPicker)d).swatch.Background = new SolidColorBrush((Color)e.NewValue)));

        private readonly Button swatch = new() { Width = 32, Height = 32 };
        private readonly Flyout flyout = new();

        public List<Color> Palette { get; set; } = new();
        public int CellsPerColumn { get; set; } = 6;

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public SimpleColorPicker()
        {
            swatch.Flyout = flyout;
            flyout.Opening += (s, e) => flyout.Content = CreatePaletteGrid();
            Content = swatch;
        }

        private VariableSizedWrapGrid CreatePaletteGrid()
        {
            var grid = new VariableSizedWrapGrid { Orientation = Orientation.Vertical, MaximumRowsOrColumns = CellsPerColumn };
            foreach (var color in Palette)
            {
                var cell = new Button { Width = 28, Height = 28, Margin = new Thickness(2), Background = new SolidColorBrush(color) };
                cell.Click += (s, e) =>
                {
                    Color = color;
                    flyout.Hide();
                };
                grid.Children.Add(cell);
            }
            return grid;
        }
    }
}

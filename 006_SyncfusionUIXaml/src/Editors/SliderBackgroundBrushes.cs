/*
 * Builds the brushes painted behind the color editor's sliders. A static hue rainbow is shared by
 * every caller. Each channel method instead creates a new horizontal gradient whose stop colors
 * are bound to ColorInfo.Color on the templated parent and passed through one shared
 * ColorFilterConverter, with a parameter string naming the color model and the stop.
 * UpdateCheckeredBackgroundBrush waits for a control's Loaded event and then gives a named Border
 * a checkered image brush. GetCheckeredBackgroundBrushAsync builds that pixel pattern on a worker
 * thread and caches the resulting ImageBrush for later calls.
 */
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Syncfusion.UI.Xaml.Core;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// All members are static; the only mutable state is the cached checkered brush and the two
    /// shared gradient endpoints.
    /// </summary>
    internal static class SliderBackgroundBrushes
    {
        #region HSL
        /// <summary>
        /// Brush for Hue.
        /// </summary>
        internal static readonly LinearGradientBrush HUE = new LinearGradientBrush()
        {
            StartPoint = new Point(0, 0.5),
            EndPoint = new Point(1, 0.5),
            GradientStops = new GradientStopCollection()
            {
                new GradientStop() { Offset = 0, Color = Colors.Red },
                new GradientStop() { Offset = 0.166, Color = Colors.Yellow },
                new GradientStop() { Offset = 0.333, Color = Colors.LightGreen },
                new GradientStop() { Offset = 0.5, Color = Colors.Cyan },
                new GradientStop() { Offset = 0.666, Color = Colors.Blue },
                new GradientStop() { Offset = 0.833, Color = Colors.Magenta },
                new GradientStop() { Offset = 1, Color = Colors.Red }
            }
        };

        /// <summary>
        /// One converter instance serves every binding created below; only the ConverterParameter
        /// string tells it which stop color to produce.
        /// </summary>
        private static readonly ColorFilterConverter Converter = new ColorFilterConverter();

        /// <summary>
        /// Start at the left edge, mid-height. With the end at (1, 0.5), each channel gradient runs
        /// horizontally across the slider track in relative 0 to 1 brush coordinates. Point is a
        /// struct, so each brush gets its own copy when assigned.
        /// </summary>
        private static Point start = new(0, 0.5);

        private static Point end = new(1, 0.5);

        /// <summary>
        /// Saturation track for HSV. The left stop is fixed white and only the right stop follows
        /// the current color, with parameter "HSV.HV". A new brush and binding are made on every
        /// call, so each slider's stops are bound independently of any other slider.
        /// </summary>
        public static LinearGradientBrush HSV_S()
        {
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "HSV.HV",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };

            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0, Color = Colors.White },
                    new GradientStop() { Offset = 1 }
                }
            };

            // The binding is attached after the collection is built because the stop must already
            // exist to be a target. Index 1 is the stop at Offset 1, which was given no color, so
            // the binding alone supplies it.
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Same two-stop shape as HSV_S, but the fixed left stop is black and the bound right stop
        /// uses parameter "HSV.HS".
        /// </summary>
        public static LinearGradientBrush HSV_V()
        {
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "HSV.HS",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };

            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0, Color = Colors.Black },
                    new GradientStop() { Offset = 1 }
                }
            };

            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Same shape again with a fixed gray left stop; the right stop is bound with parameter
        /// "HSL.HL".
        /// </summary>
        public static LinearGradientBrush HSL_S()
        {
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "HSL.HL",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };

            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0, Color = Colors.Gray },
                    new GradientStop() { Offset = 1 }
                }
            };

            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Three stops: fixed black at 0 and fixed white at 1, with only the middle stop tracking
        /// the color through "HSL.HS".
        /// </summary>
        public static LinearGradientBrush HSL_L()
        {
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "HSL.HS",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };

            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0, Color = Colors.Black },
                    new GradientStop() { Offset = 0.5 },
                    new GradientStop() { Offset = 1, Color = Colors.White }
                }
            };

            // Here index 1 is the middle stop at Offset 0.5, not the right end as in the two-stop
            // brushes. Inserting or reordering stops would rebind a different one.
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }
        #endregion

        #region RGB
        /// <summary>
        /// Both ends are bound, so neither stop has a fixed color. "R0" drives the left stop (index
        /// 0) and "R1" the right stop (index 1), letting the converter derive both extremes from
        /// the current color.
        /// </summary>
        public static LinearGradientBrush RGB_R()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.R0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            // A second Binding object is needed because its parameter differs. Reassigning the
            // variable leaves the binding already set on the first stop in place.
            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.R1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Same two-bound-stop pattern as RGB_R, with parameters "RGB.G0" for the left stop and
        /// "RGB.G1" for the right.
        /// </summary>
        public static LinearGradientBrush RGB_G()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.G0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.G1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Same pattern with "RGB.B0" on the left stop and "RGB.B1" on the right.
        /// </summary>
        public static LinearGradientBrush RGB_B()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.B0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.B1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }
        /// <summary>
        /// Same pattern with "RGB.A0" on the left stop and "RGB.A1" on the right.
        /// </summary>
        public static LinearGradientBrush RGB_A()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.A0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "RGB.A1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        } 
        #endregion

        #region CYMK
        /// <summary>
        /// CMYK tracks follow the RGB pattern: both stops are bound, here with "CMYK.C0" on the
        /// left and "CMYK.C1" on the right.
        /// </summary>
        public static LinearGradientBrush CMYK_C()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.C0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.C1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Same pattern with "CMYK.M0" and "CMYK.M1" for the left and right stops.
        /// </summary>
        public static LinearGradientBrush CMYK_M()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.M0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.M1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Same pattern with "CMYK.Y0" and "CMYK.Y1" for the left and right stops.
        /// </summary>
        public static LinearGradientBrush CMYK_Y()
        {
            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1 }
                }
            };
            Binding binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.Y0",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            binding = new Binding
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.Y1",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };
            BindingOperations.SetBinding(brush.GradientStops[1], GradientStop.ColorProperty, binding);

            return brush;
        }

        /// <summary>
        /// Reverses the HSV layout: the left stop is bound through "CMYK.K" and the right stop is
        /// fixed black.
        /// </summary>
        public static LinearGradientBrush CMYK_K()
        {
            Binding binding = new()
            {
                Path = new PropertyPath("ColorInfo.Color"),
                ConverterParameter = "CMYK.K",
                RelativeSource = new RelativeSource() { Mode = RelativeSourceMode.TemplatedParent },
                Converter = Converter
            };

            LinearGradientBrush brush = new()
            {
                StartPoint = start,
                EndPoint = end,
                GradientStops = new GradientStopCollection()
                {
                    new GradientStop() { Offset = 0 },
                    new GradientStop() { Offset = 1,Color =Colors.Black }
                }
            };
            // Index 0 is bound here, unlike the HSV and HSL brushes where index 1 is, because the
            // fixed color sits at the right end.
            BindingOperations.SetBinding(brush.GradientStops[0], GradientStop.ColorProperty, binding);

            return brush;
        }
        #endregion

        /// <summary>
        /// The lookup is deferred to Loaded because the named Border comes from the control's
        /// template and may not be in the visual tree earlier. The handler stays attached, so every
        /// later Loaded, such as after the control is re-added to the tree, repeats the lookup.
        /// From then on the cached brush is simply reused.
        /// </summary>
        public static void UpdateCheckeredBackgroundBrush(Control control)
        {
            control.Loaded += async (s, e) =>
            {
                // If no descendant named CheckerBackgroundBorder exists, or it is not a Border,
                // nothing is assigned and no brush is built.
                if (control.FindDescendantByName("CheckerBackgroundBorder") is Border border)
                {
                    // The await resumes in the handler's context, so the Background is set from
                    // the same thread that raised Loaded.
                    border.Background = await GetCheckeredBackgroundBrushAsync();
                }
            };
        }
        /// <summary>
        /// Null until the first call to GetCheckeredBackgroundBrushAsync finishes. After that, the
        /// same ImageBrush instance is handed to every border that asks.
        /// </summary>
        private static ImageBrush? iBrush;
        public static async Task<ImageBrush> GetCheckeredBackgroundBrushAsync()
        {
            // Once cached, the method completes at once with the shared brush and skips rebuilding
            // the pattern.
            if (iBrush != null)
                return await Task.FromResult(iBrush);

            // A 500 by 12 pixel tile with 3-pixel squares gives 12 / 3 = 4 rows of squares. It
            // gives 166 full columns plus a 2-pixel partial column at the right edge, because x =
            // 498 and 499 both give x / 3 = 166.
            int width = 500, height = 12, checkSize = 3;
            // Running byte offset, advanced by 4 per pixel in row-major order, so pixel (x, y)
            // starts at (y * 500 + x) * 4. For example, (2, 1) starts at 502 * 4 = 2008.
            int i = 0;

            // The fill loop runs on a thread-pool thread and only the plain byte array comes back.
            // The bitmap itself is created afterwards, outside the Task.Run body.
            byte[] bytes = await Task.Run(() =>
            {
                // Four bytes per pixel: 500 * 12 * 4 = 24,000 bytes.
                byte[] imageBuffer = new byte[width * height * 4];
                for (var y = 0; y < height; y++)
                {
                    for (var x = 0; x < width; x++)
                    {
                        // Integer division maps each pixel to its square, and the parity of column
                        // index plus row index alternates squares like a chessboard. Example: (4,
                        // 1) gives 1 + 0 = 1, which is odd, so the gray branch; (4, 3) gives 1 + 1
                        // = 2, which is even, so the dark branch.
                        if ((x / checkSize + y / checkSize) % 2 == 0)
                        {
                            // Color bytes of zero with a fourth byte of 128. Both kinds of square
                            // share that fourth byte, so they differ only in their color bytes.
                            imageBuffer[i] = 0;
                            imageBuffer[i + 1] = 0;
                            imageBuffer[i + 2] = 0;
                            imageBuffer[i + 3] = 128;
                        }
                        else
                        {
                            // All three color bytes are 128 and the fourth byte matches the other
                            // square's value.
                            imageBuffer[i] = 128;
                            imageBuffer[i + 1] = 128;
                            imageBuffer[i + 2] = 128;
                            imageBuffer[i + 3] = 128;
                        }
                        // Advance past the four bytes just written so the next pixel, or the first
                        // pixel of the next row, starts at the correct offset.
                        i += 4;
                    }
                }
                return imageBuffer;
            });

            // Must use the same width and height as the buffer, so the byte count written below
            // equals the bitmap's pixel buffer size.
            WriteableBitmap wBitmap = new WriteableBitmap(width, height);
            // The stream over the bitmap's pixel buffer is disposed once the write finishes. The
            // write copies all 24,000 bytes starting at offset 0.
            using (Stream stream = wBitmap.PixelBuffer.AsStream())
            {
                await stream.WriteAsync(bytes, 0, bytes.Length);
            }

            // Stretch.None draws the bitmap at its own pixel size instead of scaling it to the
            // border, so the squares stay 3 pixels wide however large the border is.
            iBrush = new ImageBrush() { ImageSource = wBitmap, Stretch = Stretch.None };

            return iBrush;
        }
    }
}

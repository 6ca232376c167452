/*
 * Draws a horizontal line across a transparent Grid: a Line sits on a vertically centred Canvas,
 * and its end point X2 follows the control's width once loaded, then the Canvas width on each
 * resize. Dash lengths are given in absolute units and stored as multiples of the stroke
 * thickness, so changing the thickness rescales them to keep their length.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Infragistics.Reports.Controls
{
    /// <summary>
    /// Line that spans the entire width of the viewer.
    /// </summary>
    public class HorizontalLine : Grid
    {
        public HorizontalLine()
        {
            // A transparent background, unlike a null one, lets the whole grid area take part in
            // hit testing.
            this.Background = new SolidColorBrush(Colors.Transparent);

            _line = new Line();
            // Centred vertically, so the line is drawn in the middle of the grid's height.
            _canvas = new Canvas() { VerticalAlignment = VerticalAlignment.Center };

            _canvas.Children.Add(_line);
            this.Children.Add(_canvas);

            // The resize handler is attached only while loaded and detached on unload.
            _canvas.Loaded += OnLoaded;
            _canvas.Unloaded += OnUnloaded;
        }

        public double ViewerWidth
        {
            get { return this.Width; }
            set 
            { 
                // Sets the width and the line's end together; X2 is overwritten again by the load
                // and resize handlers.
                this.Width = value;
                X2 = value; 
            }
        }

        public Brush Stroke
        {
            get { return _line.Stroke; }
            set { _line.Stroke = value; }
        }

        public double StrokeThickness
        {
            get { return _line.StrokeThickness; }
            set 
            {
                if (_line.StrokeThickness != value)
                {
                    // Worked example: dashes stored as {2,1} at thickness 2 mean lengths 4 and 2;
                    // going to thickness 4 gives factor 0.5 and {1,0.5}, which are still lengths 4
                    // and 2.
                    double scaleFactor = _line.StrokeThickness / value;
                    _line.StrokeThickness = value;

                    if (_line.StrokeDashArray != null)
                    {
                        DoubleCollection dash = new DoubleCollection();
                        foreach (var dashStroke in _line.StrokeDashArray)
                        {
                            dash.Add(dashStroke * scaleFactor);
                        }
                        _line.StrokeDashArray = dash;
                    }
                }
            }
        }

        public DoubleCollection StrokeDashArray
        {
            get { return _line.StrokeDashArray; }
            set 
            {
                if (value != null)
                {
                    DoubleCollection dash = new DoubleCollection();
                    foreach (var dashStroke in value)
                    {
                        // The Line multiplies each dash entry by its thickness, so dividing here
                        // makes the given values absolute lengths: {4,2} at thickness 2 is stored
                        // as {2,1}.
                        dash.Add(dashStroke / _line.StrokeThickness);
                    }
                    _line.StrokeDashArray = dash;
                }
                else
                {
                    _line.StrokeDashArray = value;
                }
            }
        }

        public double X1
        {
            get { return _line.X1; }
            set { _line.X1 = value; }
        }

        public double X2
        {
            get { return _line.X2; }
            set { _line.X2 = value; }
        }

        public double Y1
        {
            get { return _line.Y1; }
            set { _line.Y1 = value; }
        }

        public double Y2
        {
            get { return _line.Y2; }
            set { _line.Y2 = value; }
        }

        readonly Line _line;
        private Canvas _canvas;

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            _canvas.SizeChanged += OnSizeChanged;

            if (!double.IsNaN(this.ActualWidth))
            {
                // Starts the line at the grid's current width; later resizes of the canvas update
                // it through OnSizeChanged.
                this.X2 = this.ActualWidth;
            }
        }

        void OnUnloaded(object sender, RoutedEventArgs e)
        {
            _canvas.SizeChanged -= OnSizeChanged;
        }

        void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.X2 = e.NewSize.Width;
        }
    }
}

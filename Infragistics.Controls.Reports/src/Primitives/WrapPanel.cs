using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Represents a wrapping panel in which child controls can be arranged in a horizontal line which wraps when it is no longer 
    /// wide enough to accommodate all of the child controls.
    /// </summary>
    public class WrapPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(WrapPanel), new PropertyMetadata((d, e) => ((WrapPanel)d).InvalidateMeasure()));


        /// <summary>
        /// Initializes the WrapPanel class
        /// </summary>
        public WrapPanel()
        {
            Orientation = Orientation.Horizontal;
        }

        /// <summary>
        /// Gets/sets a property indicating the direction in which the panel should lay out its children
        /// </summary>
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); } 
            set { SetValue(OrientationProperty, value); }
        }

        /// <summary>
        /// Measures the child elements and determines the size the WrapPanel needs
        /// </summary>
        /// <param name="availableSize">Size available to the panel for its children</param>
        /// <returns>Dimensions of panel</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            Point currentPoint = new Point(0, 0);
            double maxWidth = 0;
            double maxHeight = 0;

            if (Orientation == Orientation.Horizontal)
            {
                double maxRenderWidth = Math.Min(availableSize.Width, MaxWidth);
                double lineHeight = 0;

                foreach (UIElement element in Children)
                {
                    element.Measure(availableSize);
                    if ((currentPoint.X + element.DesiredSize.Width) > maxRenderWidth)
                    {
                        if (currentPoint.X > maxWidth)
                            maxWidth = currentPoint.X;

                        currentPoint.X = element.DesiredSize.Width;
                        currentPoint.Y = currentPoint.Y + lineHeight;
                        lineHeight = element.DesiredSize.Height;
                    }
                    else
                    {
                        if (element.DesiredSize.Height > lineHeight)
                            lineHeight = element.DesiredSize.Height;
                        currentPoint.X = currentPoint.X + element.DesiredSize.Width;
                    }
                }
                maxHeight = currentPoint.Y + lineHeight;
                maxWidth = currentPoint.Y > 0 ? Math.Max(maxWidth, currentPoint.X) : currentPoint.X;
            }
            else
            {
                double maxRenderHeight = Math.Min(availableSize.Height, MaxHeight);
                double maxColumnWidth = 0;

                foreach (UIElement element in Children)
                {
                    element.Measure(availableSize);
                    if ((currentPoint.Y + element.DesiredSize.Height) > maxRenderHeight)
                    {
                        if (currentPoint.Y > maxHeight)
                            maxHeight = currentPoint.Y;

                        currentPoint.Y = element.DesiredSize.Height;
                        currentPoint.X = currentPoint.X + maxColumnWidth;
                        maxColumnWidth = element.DesiredSize.Width;
                    }
                    else
                    {
                        if (element.DesiredSize.Width > maxColumnWidth)
                            maxColumnWidth = element.DesiredSize.Width;
                        currentPoint.Y = currentPoint.Y + element.DesiredSize.Height;
                    }
                }
                maxHeight = currentPoint.X > 0 ? maxRenderHeight : Math.Max(maxHeight, currentPoint.Y);
                maxWidth = currentPoint.X + maxColumnWidth;
            }

            return new Size(maxWidth, maxHeight);
        }

        /// <summary>
        /// Positions child elements and determines a size for the WrapPanel
        /// </summary>
        /// <param name="finalSize">Size in which the panel will render its children</param>
        /// <returns>Dimensions of panel</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            Point currentPoint = new Point(0, 0);
            int initialLine = 0;

            if (Orientation == Orientation.Horizontal)
            {
                double lineHeight = 0;
                for (int a = 0; a < Children.Count; a++)
                {
                    UIElement element = Children[a];

                    if (element.DesiredSize.Height > lineHeight)
                        lineHeight = element.DesiredSize.Height;
                    currentPoint.X = currentPoint.X + element.DesiredSize.Width;

                    if (a + 1 < Children.Count)
                    {
                        if (currentPoint.X + Children[a + 1].DesiredSize.Width > finalSize.Width)
                        {
                            ArrangeLine(initialLine, a, lineHeight, currentPoint.Y);
                            currentPoint.X = 0;
                            currentPoint.Y = currentPoint.Y + lineHeight;
                            lineHeight = 0;
                            initialLine = a + 1;
                        }
                    }
                    else
                        ArrangeLine(initialLine, a, lineHeight, currentPoint.Y);
                }

                if (Height != (currentPoint.Y + lineHeight) && (currentPoint.Y + lineHeight) != 0)
                    Height = currentPoint.Y + lineHeight;
            }
            else
            {
                double maxColumnWidth = 0;
                for (int a = 0; a < Children.Count; a++)
                {
                    UIElement element = Children[a];

                    if (element.DesiredSize.Width > maxColumnWidth)
                        maxColumnWidth = element.DesiredSize.Width;
                    currentPoint.Y = currentPoint.Y + element.DesiredSize.Height;

                    if (a + 1 < Children.Count)
                    {
                        if (currentPoint.Y + Children[a + 1].DesiredSize.Height > finalSize.Height)
                        {
                            ArrangeColumn(initialLine, a, maxColumnWidth, currentPoint.X);
                            currentPoint.Y = 0;
                            currentPoint.X = currentPoint.X + maxColumnWidth;
                            maxColumnWidth = 0;
                            initialLine = a + 1;
                        }
                    }
                    else
                        ArrangeColumn(initialLine, a, maxColumnWidth, currentPoint.X);
                }

                if (Width != (currentPoint.X + maxColumnWidth) && (currentPoint.X + maxColumnWidth) != 0)
                    Width = currentPoint.X + maxColumnWidth;
            }

            return base.ArrangeOverride(finalSize);
        }

        /// <summary>
        /// Renders a column of UI elements to the WrapPanel
        /// </summary>
        /// <param name="initialLineIndex">Index of the first element in the column</param>
        /// <param name="lastLineIndex">Index of the last element in the column</param>
        /// <param name="largestWidth">Width of the widest element in the column</param>
        /// <param name="horizontalOrigin">Horizontal position at which the column starts</param>
        private void ArrangeColumn(int initialLineIndex, int lastLineIndex, double largestWidth, double horizontalOrigin)
        {
            double verticalStartingPoint = 0;

            for (int a = initialLineIndex; a <= lastLineIndex; a++)
            {
                UIElement element = Children[a];
                element.Arrange(new Rect(horizontalOrigin, verticalStartingPoint, largestWidth, element.DesiredSize.Height));
                verticalStartingPoint = verticalStartingPoint + element.DesiredSize.Height;
            }
        }

        /// <summary>
        /// Renders a line of UI elements to the WrapPanel
        /// </summary>
        /// <param name="initialLineIndex">Index of the first element in the line</param>
        /// <param name="lastLineIndex">Index of the last element in the line</param>
        /// <param name="largestHeight">Height of the tallest element in the line</param>
        /// <param name="verticalOrigin">Vertical position at which the line starts</param>
        private void ArrangeLine(int initialLineIndex, int lastLineIndex, double largestHeight, double verticalOrigin)
        {
            double horizontalStartingPoint = 0;

            for (int a = initialLineIndex; a <= lastLineIndex; a++)
            {
                UIElement element = Children[a];
                element.Arrange(new Rect(horizontalStartingPoint, verticalOrigin, element.DesiredSize.Width, largestHeight));
                horizontalStartingPoint = horizontalStartingPoint + element.DesiredSize.Width;
            }
        }
    }
}

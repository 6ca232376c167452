/*
 * A styleable control for label report items and viewer-mode text boxes. It exposes text,
 * horizontal and vertical alignment, decorations and a clip rectangle as dependency properties
 * registered without metadata, so each starts at its type's default and no change callbacks run.
 * Drawing comes from the default style chosen in the constructor, and hit testing uses the bounds
 * of the visual children.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// <see cref="T:Infragistics.Controls.Reports.Primitives.LabelControl"/> is a control that is used to render label report items as well as text boxes in report viewer mode. It is not intended for consumption outside of the Infragistics API, and is primarily used as a target for styling.
    /// </summary>
    public class LabelControl : Control
    {
        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="Text" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(LabelControl), null);

        /// <summary>
        /// Identifies the <see cref="HorizontalTextAlignment" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalTextAlignmentProperty =
            DependencyProperty.Register("HorizontalTextAlignment", typeof(TextAlignment), typeof(LabelControl), null);

        /// <summary>
        /// Identifies the <see cref="VerticalTextAlignment" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalTextAlignmentProperty =
            DependencyProperty.Register("VerticalTextAlignment", typeof(VerticalAlignment), typeof(LabelControl), null);

        /// <summary>
        /// Identifies the <see cref="TextDecorations" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextDecorationsProperty =
            DependencyProperty.Register("TextDecorations", typeof(TextDecorationCollection), typeof(LabelControl), null);


        /// <summary>
        /// Identifies the <see cref="ClipRectangle" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty ClipRectangleProperty =
            DependencyProperty.Register("ClipRectangle", typeof(Rect), typeof(LabelControl), null);

        #endregion // Dependency Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.Controls.Reports.Primitives.LabelControl"/> class.
        /// </summary>
        public LabelControl()
        {
            // This key makes WPF apply the style defined for LabelControl as the default.
            this.DefaultStyleKey = typeof(LabelControl);
        }

        /// <summary>
        /// Hit tests a point against the bounds of the control's visual descendants.
        /// </summary>
        /// <param name="hitTestParameters"></param>
        /// <returns></returns>
        protected override System.Windows.Media.HitTestResult HitTestCore(System.Windows.Media.PointHitTestParameters hitTestParameters)
        {
            // The test uses the union of all descendant bounds, so empty gaps inside that
            // rectangle still count as hits. A point outside it returns null, meaning no hit.
            if (VisualTreeHelper.GetDescendantBounds(this).Contains(hitTestParameters.HitPoint))
                return new PointHitTestResult(this, hitTestParameters.HitPoint);
            return null;
        }

        #region CLR Properties

        /// <summary>
        /// Gets or sets the text to display within the label.
        /// </summary>
        public string Text
        {
            // Defaults to null because the property was registered without metadata.
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of the text within the label.
        /// </summary>
        public TextAlignment HorizontalTextAlignment
        {
            // Defaults to TextAlignment.Left, the enum's zero value, when never set.
            get { return (TextAlignment)this.GetValue(HorizontalTextAlignmentProperty); }
            set { this.SetValue(HorizontalTextAlignmentProperty, value); }
        }


        /// <summary>
        /// Gets or sets the vertical alignment of the text within the label.
        /// </summary>
        public VerticalAlignment VerticalTextAlignment
        {
            // Defaults to VerticalAlignment.Top, the enum's zero value, when never set.
            get { return (VerticalAlignment)this.GetValue(VerticalTextAlignmentProperty); }
            set { this.SetValue(VerticalTextAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text decorations for display within the label.
        /// </summary>
        public TextDecorationCollection TextDecorations
        {
            // Defaults to null, which means no decorations.
            get { return (TextDecorationCollection)this.GetValue(TextDecorationsProperty); }
            set { this.SetValue(TextDecorationsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a rectange to use for clipping the text.
        /// </summary>
        public Rect ClipRectangle
        {
            // Defaults to a zero-size Rect at the origin, not Rect.Empty.
            get { return (Rect)this.GetValue(ClipRectangleProperty); }
            set { this.SetValue(ClipRectangleProperty, value); }
        }


        #endregion // CLR Properties
    }
}

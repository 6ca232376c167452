/*
 * A styleable control for an image report item. It holds a data model, a stretch mode and a clip
 * rectangle as dependency properties. Drawing comes from the default style selected in its
 * constructor, and hit testing counts a point as inside when it falls within the bounds of the
 * visual children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Models.Data;
using Infragistics.Reports;
using DataObject = Infragistics.Models.Data.DataObject;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// <see cref="T:Infragistics.Controls.Reports.Primitives.ImageView"/> is a control that is used to draw an image report item. 
    /// It is not intended for consumption outside of the Infragistics API, and is primarily used as a target for styling.
    /// </summary>
    public class ImageView : Control
    {
        /// <summary>
        /// Identifies the <see cref="Stretch" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty StretchProperty =
            DependencyProperty.Register("Stretch", typeof(Stretch), typeof(ImageView), null);

        /// <summary>
        /// Identifies the <see cref="Model" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(DataObject), typeof(ImageView), null);

        /// <summary>
        /// Identifies the <see cref="ClipRectangle" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty ClipRectangleProperty =
            DependencyProperty.Register("ClipRectangle", typeof(Rect), typeof(ImageView), null);

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.Controls.Reports.Primitives.ImageView"/> class.
        /// </summary>
        public ImageView()
        {
            // This key makes WPF apply the style defined for ImageView as the default.
            this.DefaultStyleKey = typeof(ImageView);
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

        /// <summary>
        /// Gets or set a <see cref="Stretch" /> value that specifies how the image should be scaled to fit its allocated space.
        /// </summary>
        public Stretch Stretch
        {
            // The property was registered without metadata, so the default is the enum's zero
            // value, Stretch.None, and no change callback runs.
            get { return (Stretch)GetValue(StretchProperty); }
            set { SetValue(StretchProperty, value); }
        }

        /// <summary>
        /// Gets or sets the actual data model for the image item.
        /// </summary>
        public DataObject Model
        {
            get { return (DataObject)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Gets or sets a rectange to use for clipping the image.
        /// </summary>
        public Rect ClipRectangle
        {
            // With no metadata the default is a zero-size Rect at the origin, not Rect.Empty.
            get { return (Rect)GetValue(ClipRectangleProperty); }
            set { SetValue(ClipRectangleProperty, value); }
        }

        internal bool RenderExplicitly { get; set; }
    }
}

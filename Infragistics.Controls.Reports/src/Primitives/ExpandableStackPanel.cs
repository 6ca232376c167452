/*
 * Lays children out across the panel's width and, when not expanded, removes the ones that do not
 * fit the parent's width. It holds them in a queue and appends a single extras element in their
 * place. Children marked with the Hidden attached property are collapsed. UpdateExtras does the
 * work and runs when Expanded changes, when the size changes, and when a layout pass finds a new
 * child count; _added and _lastCount let that check ignore the extras element. Each non-expanded
 * pass first moves all queued elements back into Children, so InvisibleElements reflects only the
 * last pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Reports;
using Visibility = System.Windows.Visibility;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Allows to define invisible elements.
    /// </summary>
    public class ExpandableStackPanel : DockPanel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpandableStackPanel"/> class.
        /// </summary>
        public ExpandableStackPanel()
        {
            // Measuring against an infinite size makes each child report its natural width,
            // unconstrained by the panel.
            _infiniteSize = new Size(double.PositiveInfinity, double.PositiveInfinity);

            // Both handlers lead to UpdateExtras; the layout handler skips passes in which the
            // number of ordinary children has not changed.
            SizeChanged += ExpandableStackPanelSizeChanged;
            LayoutUpdated += ExpandableStackPanelLayoutUpdated;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Constant with infinite size.
        /// </summary>
        private readonly Size _infiniteSize;
        
        /// <summary>
        /// Queue with the invisible elements.
        /// </summary>
        private readonly Queue<FrameworkElement> _invisibleElements = new Queue<FrameworkElement>();
        
        /// <summary>
        /// Flag added to store if we added the extra menu to the control.
        /// </summary>
        private bool _added;
        
        /// <summary>
        /// Flag to store the last count of elements.
        /// </summary>
        private int _lastCount;

        #endregion

        #region Attached Dependency Properties

        #region Hidden

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExpandableStackPanel.Hidden"/> 
        /// attached property.
        /// </summary>
        public static readonly DependencyProperty HiddenProperty =
            DependencyProperty.RegisterAttached(
                    "Hidden",
                    typeof(bool),
                    typeof(ExpandableStackPanel),
                    new PropertyMetadata(false));

        /// <summary>
        /// Gets a value that determines if an element is hidden or not.
        /// </summary>
        /// <param name="obj">Element to check in use.</param>
        /// <returns>
        /// True if the element is hidden; otherwise, false.
        /// </returns>
        public static bool IsHidden(DependencyObject obj)
        {
            // A null element counts as not hidden.
            if (obj == null)
            {
                return false;
            }

            return (bool)obj.GetValue(HiddenProperty);
        }

        /// <summary>
        /// Sets a value that determines if an element is hidden or not.
        /// </summary>
        /// <param name="obj">Element to check in use.</param>
        /// <param name="value">Value to set.</param>
        public static void SetHidden(DependencyObject obj, bool value)
        {
            // A null element is ignored.
            if (obj != null)
            {
                obj.SetValue(HiddenProperty, value);
            }
        }

        #endregion

        #endregion

        #region Dependency Properties

        #region Expanded

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExpandableStackPanel.Expanded"/> 
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty ExpandedProperty =
            DependencyProperty.Register("Expanded", typeof(bool), typeof(ExpandableStackPanel),
            new PropertyMetadata(ExpandedChanged));

        /// <summary>
        /// Gets or sets a value that determines if all the elements or only the visible ones are shown.
        /// </summary>
        public bool Expanded
        {
            get { return (bool)GetValue(ExpandedProperty); }
            set { SetValue(ExpandedProperty, value); }
        }

        #endregion

        #region NonExpandedHeight

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExpandableStackPanel.NonExpandedHeight"/> 
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty NonExpandedHeightProperty =
            DependencyProperty.Register("NonExpandedHeight", typeof(double),
            typeof(ExpandableStackPanel), null);

        /// <summary>
        /// The height the panel should have when the panel is not in expanded mode.
        /// </summary>
        public double NonExpandedHeight
        {
            get { return (double)GetValue(NonExpandedHeightProperty); }
            set { SetValue(NonExpandedHeightProperty, value); }
        }

        #endregion

        #region ExtrasElement

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExpandableStackPanel.ExtrasElement"/> 
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty ExtrasElementProperty =
            DependencyProperty.Register(
                "ExtrasElement",
                typeof(FrameworkElement),
                typeof(ExpandableStackPanel),
                null);
        
        /// <summary>
        /// Element to use as the extra button.
        /// </summary>
        public FrameworkElement ExtrasElement
        {
            get { return (FrameworkElement)GetValue(ExtrasElementProperty); }
            set { SetValue(ExtrasElementProperty, value); }
        }

        #endregion

        #region ExtrasOffset

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExpandableStackPanel.ExtrasOffset"/> 
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty ExtrasOffsetProperty =
            DependencyProperty.Register("ExtrasOffset", typeof(double), typeof(ExpandableStackPanel),
            null);

        /// <summary>
        /// Gets the offset for the extra button.
        /// </summary>
        public double ExtrasOffset
        {
            get { return (double)GetValue(ExtrasOffsetProperty); }
            set { SetValue(ExtrasOffsetProperty, value); }
        }

        #endregion

        #endregion

        #region Properties

        #region InvisibleElements

        /// <summary>
        /// Gets the enumeration of the invisible elements in this panel.
        /// </summary>
        public IEnumerable<UIElement> InvisibleElements
        {
            // Returns a snapshot array, so changes to the result do not reach the queue; the
            // elements are exposed as UIElement.
            get { return _invisibleElements.ToArray(); }
        }

        #endregion

        #endregion

        #region Private Methods

        #region ExpandedChanged

        /// <summary>
        /// Called when the expanded property changed to update the elements to return to default mode.
        /// </summary>
        /// <param name="d">Dependency object changing.</param>
        /// <param name="e">Arguments related to the change.</param>
        private static void ExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExpandableStackPanel panel = (ExpandableStackPanel)d;
            // A change of Expanded in either direction rebuilds the visible set immediately.
            panel.UpdateExtras();
        }

        #endregion

        /// <summary>
        /// Called when the size changed for this panel.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Related to the event.</param>
        private void ExpandableStackPanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A new size can change the parent's width too, so the fit is recomputed.
            UpdateExtras();
        }

        /// <summary>
        /// Called when the layout have been updated.
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void ExpandableStackPanelLayoutUpdated(object sender, EventArgs e)
        {
            // Example: with 5 ordinary children and no extras element, a _lastCount of 5 means
            // nothing changed; after an update that added the extras element, Children.Count is 6
            // against a _lastCount of 5, which also counts as unchanged.
            if ((!_added && _lastCount == Children.Count) ||
                (_added && _lastCount + 1 == Children.Count))
            {
                return;
            }

            UpdateExtras();
            // The stored count leaves out ExtrasElement, so the comparison above matches again on
            // the next pass if nothing else changed.
            _lastCount = Children.Count;
            if (_added)
            {
                _lastCount--;
            }
        }

        #region UpdateExtras

        /// <summary>
        /// Updates the panel to show or hide the extras.
        /// </summary>
        private void UpdateExtras()
        {
            if (_added)
            {
                // The extras element is taken out first so it is never measured or queued as an
                // ordinary child.
                Children.Remove(ExtrasElement);
            }

            // Each queued element is detached from any panel that now holds it before being
            // appended here, since an element can have only one parent.
            while (_invisibleElements.Count > 0)
            {
                FrameworkElement element = _invisibleElements.Dequeue();
                Panel panel = element.Parent as Panel;
                if (panel != null)
                {
                    panel.Children.Remove(element);
                }

                Children.Add(element);
            }

            // Expanded mode lifts the height cap and shows every child that is not marked Hidden,
            // the queued ones put back above included.
            if (Expanded)
            {
                MaxHeight = double.PositiveInfinity;
                for (int i = 0; i < Children.Count; i++)
                {
                    Children[i].Visibility = IsHidden(Children[i]) ? Visibility.Collapsed : Visibility.Visible;
                }

                // The extras element was removed above and is not added back in this mode.
                _added = false;
                return;
            }

            // Outside expanded mode the height is capped at NonExpandedHeight.
            MaxHeight = NonExpandedHeight;
            double realWidth = 0;
            // ExtrasOffset reserves room for the extras element, so a parent 300 wide with an
            // offset of 40 leaves 260; Parent must be a FrameworkElement for the cast to succeed.
            double width = ((FrameworkElement)Parent).ActualWidth - ExtrasOffset;

            // Widths add up in child order, so once one visible child overflows, every later
            // visible child does too. Example: an available width of 260 and children 100, 120 and
            // 80 wide give running totals of 100, 220 and 300, and the third child is collapsed.
            foreach (FrameworkElement child in Children)
            {
                if (IsHidden(child))
                {
                    child.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // The child is made Visible before Measure because a collapsed element
                    // measures to zero size.
                    child.Visibility = Visibility.Visible;
                    child.Measure(_infiniteSize);
                    realWidth += child.DesiredSize.Width;
                    child.Visibility = realWidth <= width ? Visibility.Visible : Visibility.Collapsed;
                }

                // A child is queued when it was collapsed for not fitting, or when it is Hidden
                // and the running total already exceeds the width. A Hidden child seen while
                // everything still fits stays in the panel, collapsed.
                if (child.Visibility == Visibility.Collapsed &&
                    (!IsHidden(child) || width < realWidth))
                {
                    _invisibleElements.Enqueue(child);
                }
            }

            // Removal happens in a separate pass rather than inside the loop above, which
            // enumerates Children.
            foreach (FrameworkElement element in _invisibleElements)
            {
                Children.Remove(element);
            }

            // The extras element is shown only when the total natural width exceeds the available
            // width, and it is appended after the remaining children.
            _added = width < realWidth;
            if (_added)
            {
                Children.Add(ExtrasElement);
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Extension helpers for finding named elements and for walking from an element toward the root.
 * GetVisualAncestors yields lazily, optionally starting with the element itself. It then yields a
 * Popup that is the element's logical parent, then each visual parent, falling back to the logical
 * parent when an element has no FrameworkElement visual parent.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Utility extension methods for <see cref="FrameworkElement"/>.
    /// </summary>
    internal static class FrameworkElementExtensions
    {
        /// <summary>
        /// Performs a name search on the logical and/or visual children.
        /// </summary>
        /// <typeparam name="T">Type of the control</typeparam>
        /// <param name="element">Element to search into</param>
        /// <param name="name">Name of the element</param>
        /// <returns>The control found, if any.</returns>
        public static T FindChild<T>(this FrameworkElement element, string name) where T : UIElement
        {
            // FindName searches the name scope the element belongs to, not only its descendants; a
            // match of another type gives null.
            return element.FindName(name) as T;
        }

        /// <summary>
        /// Gets the visual descendants of the element that are of the given type, depth first.
        /// </summary>
        /// <typeparam name="T">Type of the descendants.</typeparam>
        /// <param name="element">Element to search into.</param>
        /// <returns>Enumeration with the matching visual descendants.</returns>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject element) where T : DependencyObject
        {
            return Infragistics.Reports.Utilities.FindVisualChildren<T>(element);
        }

        /// <summary>
        /// Gets the visual ancestors of the element.
        /// </summary>
        /// <param name="initial">Initial element.</param>
        /// <returns>Enumeration with the visual ancestors of the given element.</returns>
        public static IEnumerable<FrameworkElement> GetVisualAncestors(this FrameworkElement initial)
        {
            // The element itself is left out of the sequence.
            return GetVisualAncestors(initial, false);
        }

        /// <summary>
        /// Gets the visual ancestors of the element.
        /// </summary>
        /// <param name="initial">Initial element.</param>
        /// <param name="includeSelf">Flag that indicates whether to include the initial element or not.</param>
        /// <returns>Enumeration with the visual ancestors of the given element.</returns>
        public static IEnumerable<FrameworkElement> GetVisualAncestors(this FrameworkElement initial, bool includeSelf)
        {
            if (includeSelf)
            {
                yield return initial;
            }

            // The Popup is yielded before any visual parent when it is the element's logical
            // parent.
            Popup parent = initial.Parent as Popup;
            if (parent != null)
            {
                yield return parent;
            }

            // The first step uses only the visual parent. Later steps fall back to the logical
            // parent when the visual parent is missing or not a FrameworkElement, and the walk
            // ends when both give nothing. Because the sequence is lazy, the tree is read as it
            // stands when enumerated.
            FrameworkElement element = VisualTreeHelper.GetParent(initial) as FrameworkElement;
            while (element != null)
            {
                yield return element;
                element = VisualTreeHelper.GetParent(element) as FrameworkElement ?? element.Parent as FrameworkElement;
            }
        }
    }
}

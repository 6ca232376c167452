/*
 * Lets WPF elements pull in a resource dictionary by setting an attached Uri property. Each change
 * clears the element's merged dictionaries, then loads the dictionary for the new Uri and merges
 * it. Loaded dictionaries are cached per Uri through weak references in a static map, so elements
 * naming the same Uri share one instance while it is alive. A failed load yields null and merges
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Infragistics.Win.UltraWinReportViewer
{
    internal static class SharedResources
    {
        #region MergeDictionaries

        /// <summary>
        /// An attached dependency property that should be set on andy FrameworkElement or FrameworkContentElement to instruct it to merge the given dictionary.
        /// </summary>
        public static readonly DependencyProperty MergedDictionariesProperty = DependencyProperty.RegisterAttached("MergedDictionaries", typeof(Uri), typeof(SharedResources), new FrameworkPropertyMetadata(null, OnMergedDictionariesChanged));

        public static Uri GetMergedDictionaries(DependencyObject d)
        {
            return (Uri)d.GetValue(MergedDictionariesProperty);
        }

        public static void SetMergedDictionaries(DependencyObject d, Uri value)
        {
            d.SetValue(MergedDictionariesProperty, value);
        }

        /// <summary>
        /// Clearing runs before the new value is checked, so setting null or a malformed Uri leaves
        /// the element with no merged dictionaries, including any that other code added.
        /// </summary>
        private static void OnMergedDictionariesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Uri uri = e.NewValue as Uri;

            FrameworkElement feElement = d as FrameworkElement;
            FrameworkContentElement fceElement = d as FrameworkContentElement;

            if (feElement != null)
            {
                feElement.Resources.MergedDictionaries.Clear();
            }
            else if (fceElement != null)
            {
                fceElement.Resources.MergedDictionaries.Clear();
            }

            if (uri != null && uri.IsWellFormedOriginalString())
            {
                ResourceDictionary rd = GetResourceDictionary(uri);

                if (rd != null)
                {
                    if (feElement != null)
                    {
                        feElement.Resources.MergedDictionaries.Add(rd);
                    }
                    else if (fceElement != null)
                    {
                        fceElement.Resources.MergedDictionaries.Add(rd);
                    }
                }
            }
        }

        private static readonly Dictionary<Uri, WeakReference> SharedDictionaries = new Dictionary<Uri, WeakReference>();

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We need to be able to continue no matter the exception")]
        private static ResourceDictionary GetResourceDictionary(Uri dictionaryPath)
        {
            WeakReference wr;
            if (SharedDictionaries.TryGetValue(dictionaryPath, out wr))
            {
                ResourceDictionary cached = wr.Target as ResourceDictionary;
                // A collected target falls through to a reload, and the assignment below
                // overwrites the stale entry.
                if (cached != null)
                {
                    return cached;
                }
            }

            try
            {
                ResourceDictionary toRet = Application.LoadComponent(dictionaryPath) as ResourceDictionary;
                // If the loaded component is not a ResourceDictionary, toRet is null and a weak
                // reference to null is stored, so the next request loads again.
                SharedDictionaries[dictionaryPath] = new WeakReference(toRet);
                return toRet;
            }
            catch (Exception)
            {
                // Any load failure, such as a missing resource, returns null so the caller merges
                // nothing instead of throwing.
                return null;
            }
        }


        #endregion //MergeDictionaries
    }
}

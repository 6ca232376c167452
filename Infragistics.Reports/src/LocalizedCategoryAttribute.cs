/*
 * Category attribute whose text is looked up through SR.ResourceManager.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Reports
{
    /// <summary>
    /// Attribute used to denote localized category name for the specified property.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category)
            : base(category)
        {
        }

        /// <summary>
        /// The base CategoryAttribute calls this with the string given to the constructor, so that
        /// string acts as the lookup key rather than the shown text.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return SR.ResourceManager.GetString(value);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Models.Presentation;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        /// <summary>
        /// List of style properties that can be copied
        /// </summary>
        private static readonly string[] _enabledCellPropertiesToCopy =
        {
            // Label
            Label.BackgroundProperty.Name,
            Label.BorderColorProperty.Name,
            Label.BorderThicknessProperty.Name,
            Label.CanGrowProperty.Name,
            Label.FontFamilyProperty.Name,
            Label.FontSizeProperty.Name,
            Label.FontStyleProperty.Name,
            Label.FontWeightProperty.Name,
            Label.ForegroundProperty.Name,
            Label.HorizontalTextAlignmentProperty.Name,
            Label.KeepTogetherProperty.Name,
            Label.PaddingProperty.Name,
            Label.TextDecorationProperty.Name,
            Label.VerticalTextAlignmentProperty.Name,
            Label.CalendarProperty.Name,
            Label.LanguageProperty.Name,
            // Image
            Image.BackgroundProperty.Name,
            Image.BorderColorProperty.Name,
            Image.BorderThicknessProperty.Name,
            Image.KeepTogetherProperty.Name,
            Image.PaddingProperty.Name,
            Image.SizingProperty.Name,
            // HorizontalLine
            HorizontalLine.LineColorProperty.Name,
            HorizontalLine.LineStyleProperty.Name,
            HorizontalLine.LineThicknessProperty.Name
        };

        #region Public methods
        /// <summary>
        /// Copies the styling of source cell into target cell.    
        /// </summary>
        /// <param name="source">Cell where the style will be copied.</param>
        /// <param name="target">Cell where the style will be applied.</param>
        public static void CopyCellFormat(Models.Data.DataObject source, Models.Data.DataObject target)
        {
            if (source == null || target == null)
                return;

            IEnumerable<DataProperty> properties = source.GetDataType()
                                                         .GetProperties(true)
                                                         .Where(property => _enabledCellPropertiesToCopy.Contains(property.Name));
            foreach (DataProperty prop in properties)
            {
                DataProperty destProperty = target.GetDataType()
                                                  .GetProperties(true)
                                                  .FirstOrDefault(property => property.Name == prop.Name);

                // if target dest cell doesn't have it.
                if (destProperty == null)
                    continue;

                // if types are different. This can be very frequents because all take all label properties no matter if is image or not.
                if (prop.GetDataType() != destProperty.GetDataType())
                    continue;

                // if the value is the default value
                if (prop.HasDefaultValue(source))
                    continue;

                destProperty.SetValue(target, prop.GetValue(source));
            }
            return;
        }
        #endregion // Public methods
    }
}

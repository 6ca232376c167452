/*
 * Gives render settings a short caption in property grids. Conversion to string is always reported
 * as possible, and ConvertTo picks a caption from the settings' ProcessingMode.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinReportViewer
{
    internal class RenderSettingsConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
			if (typeof(string).Equals(destinationType))
			{
				return true;
			}
			
			return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
			ViewerRenderSettingsBase renderSettings = value as ViewerRenderSettingsBase;

            // Any value that is not a ViewerRenderSettingsBase, null included, falls back to the
            // expandable-object conversion.
            if (renderSettings == null)
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}

            ProcessingMode currentMode = renderSettings.ProcessingMode;

            // Only Server gets the server caption; Local, as ClientRenderSettings reports, and any
            // other mode get the client caption.
            if (currentMode == ProcessingMode.Server)
			{
                return SR.ServerSettingsCaption;
			}
			
			return SR.ClientSettingsCaption;
		} 
    }
}

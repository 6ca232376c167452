/*
 * Turns a boolean flag into a WPF FlowDirection: true gives RightToLeft and false gives
 * LeftToRight.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class FlowDirectionMapping : DataConverter<bool, FlowDirection>
    {
        public override FlowDirection Convert(bool value, IConvertContext context)
        {
	        if(value) 
                return FlowDirection.RightToLeft;
	        
            return FlowDirection.LeftToRight;
        }

        public override bool ConvertBack(FlowDirection value, IConvertContext context)
        {
            throw new System.NotImplementedException();
        }
    }
}

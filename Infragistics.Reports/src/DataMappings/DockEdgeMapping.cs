/*
 * Maps the report model's DockEdge onto the Infragistics.Controls DockEdge enum, each named member
 * to its namesake, with InsideBottom as the fallback.
 */
using System;
using Infragistics.Controls;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class DockEdgeMapping : DataConverter<DockEdge, Infragistics.Controls.DockEdge>
    {
        /// <summary>
        /// Holds the same nine cases and fallback as Convert below, which repeats the switch
        /// instead of calling this method; a change to either mapping must be made in both to keep
        /// the static and converter paths consistent.
        /// </summary>
        public static Infragistics.Controls.DockEdge ConvertValue(DockEdge value)
        {
	        switch(value)
	        {
		        case DockEdge.Central:			return Infragistics.Controls.DockEdge.Central;
		        case DockEdge.InsideBottom:		return Infragistics.Controls.DockEdge.InsideBottom;
		        case DockEdge.InsideLeft:		return Infragistics.Controls.DockEdge.InsideLeft;
		        case DockEdge.InsideRight:		return Infragistics.Controls.DockEdge.InsideRight;
		        case DockEdge.InsideTop:		return Infragistics.Controls.DockEdge.InsideTop;
		        case DockEdge.OutsideBottom:	return Infragistics.Controls.DockEdge.OutsideBottom;
		        case DockEdge.OutsideLeft:		return Infragistics.Controls.DockEdge.OutsideLeft;
		        case DockEdge.OutsideRight:		return Infragistics.Controls.DockEdge.OutsideRight;
		        case DockEdge.OutsideTop:		return Infragistics.Controls.DockEdge.OutsideTop;
		        // Values outside the nine named members, e.g. an undefined integer cast to the
		        // enum, become InsideBottom rather than throwing.
		        default:						return Infragistics.Controls.DockEdge.InsideBottom;
	        }
        }

        public override Infragistics.Controls.DockEdge Convert(DockEdge value, IConvertContext context)
        {
	        switch(value)
	        {
		        case DockEdge.Central:			return Infragistics.Controls.DockEdge.Central;
		        case DockEdge.InsideBottom:		return Infragistics.Controls.DockEdge.InsideBottom;
		        case DockEdge.InsideLeft:		return Infragistics.Controls.DockEdge.InsideLeft;
		        case DockEdge.InsideRight:		return Infragistics.Controls.DockEdge.InsideRight;
		        case DockEdge.InsideTop:		return Infragistics.Controls.DockEdge.InsideTop;
		        case DockEdge.OutsideBottom:	return Infragistics.Controls.DockEdge.OutsideBottom;
		        case DockEdge.OutsideLeft:		return Infragistics.Controls.DockEdge.OutsideLeft;
		        case DockEdge.OutsideRight:		return Infragistics.Controls.DockEdge.OutsideRight;
		        case DockEdge.OutsideTop:		return Infragistics.Controls.DockEdge.OutsideTop;
		        default:						return Infragistics.Controls.DockEdge.InsideBottom;
	        }
        }

        public override DockEdge ConvertBack(Infragistics.Controls.DockEdge value, IConvertContext context)
        {
            throw new NotImplementedException();
        }
    }
}

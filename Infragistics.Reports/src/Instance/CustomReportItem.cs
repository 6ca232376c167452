using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Clone;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class CustomReportItem : ReportItem
	{
		#region Constructors

		public CustomReportItem() { }

		public CustomReportItem( Infragistics.Reports.CustomReportItem customReportItemDef)
		{
			
		}

		#endregion //Constructors


		#region RelatedReportItem


		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get { return null; }
		}
		#endregion //RelatedReportItem

		#region CreateNewEmptyReportItemBasedOn

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			return (CustomReportItem)this.Clone();
		}
		#endregion //CreateNewEmptyReportItemBasedOn

		#region Process

		public override void Process( IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);
		}

		#endregion //Process


		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"CustomReportItem", //name
			DataTypeKind.Component, //kind
			typeof(CustomReportItem), //nativeType
			typeof(ReportItem), //baseType
			null, //genericTypeArguments
			t => new CustomReportItem(), //defaultLoader
			null //typeLoader
		);


		public override DataType GetDataType()
		{
			return CustomReportItem.DataTypeInstance;
		}

		

		#endregion
	}
}

using System;
using Infragistics.Models.Data;
using System.CodeDom.Compiler;
using Infragistics.Models.Data.Serialization;
using System.Windows.Media;
using Infragistics.Controls.Charts;
using System.IO;
using System.Windows;

namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class HorizontalLine : ReportItem
	{
		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports.Instance", "HorizontalLine", DataTypeKind.Value, typeof(HorizontalLine), typeof(Infragistics.Reports.Instance.ReportItem), null, (t) => { return new Infragistics.Reports.Instance.HorizontalLine(); }, LoadTypeMembers, null);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.HorizontalLine type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty LineColorProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "LineColor",
		    ColorDataType.Instance, default(Color),
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.HorizontalLine type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty LineStyleProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "LineStyle",
		    LineStyleDataType.Instance, Infragistics.Reports.LineStyle.Solid,
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.HorizontalLine type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty LineThicknessProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "LineThickness",
		    MeasureDataType.Instance, default(Measure),
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.HorizontalLine type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty RelatedHorizontalLineProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "RelatedHorizontalLine",
		    typeof(Infragistics.Reports.HorizontalLine), null,
		    Infragistics.Models.Data.DataPropertyFlags.OptOutOfSerialization | Infragistics.Models.Data.DataPropertyFlags.Reference);
		private Color _lineColor;
		private Infragistics.Reports.LineStyle _lineStyle;
		private Measure _lineThickness;
		private Infragistics.Reports.HorizontalLine _relatedHorizontalLine;
		public HorizontalLine(Infragistics.Reports.HorizontalLine horizontalLineDef)
		{
			this.RelatedHorizontalLine = horizontalLineDef;
			this.Visible = horizontalLineDef.Visible;
			this.LineColor = horizontalLineDef.LineColor;
			this.LineStyle = horizontalLineDef.LineStyle;
			this.LineThickness = horizontalLineDef.LineThickness;
		}
		public override Infragistics.Reports.ReportItem RelatedReportItem { get { return _relatedHorizontalLine; } }
		public override ReportItem CreateNewEmptyReportItemBasedOn() 
		{
			var newItem = new HorizontalLine(this.RelatedHorizontalLine)
			{
				PositionXInPx = this.PositionXInPx,
				PositionYInPx = this.PositionYInPx,
				WidthInPx = this.WidthInPx,
				HeightInPx = this.HeightInPx,
				ZIndex = this.ZIndex,
				ClipX = this.ClipX,
				ClipY = this.ClipY,
				ClipW = this.ClipW,
				ClipH = this.ClipH,
				Visible = this.Visible,
				LineColor = this.LineColor,
				LineStyle = this.LineStyle,
				LineThickness = this.LineThickness,
				BelongsToPageHeader = this.BelongsToPageHeader,
				BelongsToPageFooter = this.BelongsToPageFooter,
				RequiresPostProcessing = this.RequiresPostProcessing,
				IsSearchable = this.IsSearchable,
				SplittedItem = this.SplittedItem,
				Continuation = this.Continuation
			};
			return newItem;
		}
		public override void Process(IPostProcessor visitor) 
		{
			visitor.PostProcessReportItem(this);
		}
		public HorizontalLine()
		{
			this.Initialize();
		}
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 4;
			collection.Add(LineColorProperty);
			collection.Add(LineStyleProperty);
			collection.Add(LineThicknessProperty);
			collection.Add(RelatedHorizontalLineProperty);
		}
		public override Infragistics.Models.Data.DataType GetDataType()
		{
			return DataTypeInstance;
		}
		protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
		{
			writer.WriteObject(LineColorProperty, _lineColor);
			writer.WriteEnum(LineStyleProperty, (int)_lineStyle, LineStyleDataType.Instance.Flags);
			writer.WriteObject(LineThicknessProperty, _lineThickness);
			writer.WriteDataObject(RelatedHorizontalLineProperty, _relatedHorizontalLine);
			base.WriteValues(writer);
		}
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 9:
					if ((object)prop == LineColorProperty) { return this.LineColor; }
					if ((object)prop == LineStyleProperty) { return this.LineStyle; }
					break;
				case 13:
					if ((object)prop == LineThicknessProperty) { return this.LineThickness; }
					break;
				case 21:
					if ((object)prop == RelatedHorizontalLineProperty) { return this.RelatedHorizontalLine; }
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 9:
					if ((object)prop == LineColorProperty) { this.LineColor = (Color)value; return; }
					if ((object)prop == LineStyleProperty) { this.LineStyle = (Infragistics.Reports.LineStyle)value; return; }
					break;
				case 13:
					if ((object)prop == LineThicknessProperty) { this.LineThickness = (Measure)value; return; }
					break;
				case 21:
					if ((object)prop == RelatedHorizontalLineProperty) { this.RelatedHorizontalLine = (Infragistics.Reports.HorizontalLine)value; return; }
					break;
			}
			base.SetValue(prop, value);
		}
		private void Initialize()
		{
			this.LineStyle = Infragistics.Reports.LineStyle.Solid;
		}
		public Color LineColor
		{
			get { return _lineColor; }
			set
			{
				if (_lineColor != value)
				{
					this.SetValue(LineColorProperty, value, null, ref _lineColor);
				}
			}
		}
		public Infragistics.Reports.LineStyle LineStyle
		{
			get { return _lineStyle; }
			set
			{
				if (_lineStyle != value)
				{
					this.SetValue(LineStyleProperty, value, null, ref _lineStyle);
				}
			}
		}
		public Measure LineThickness
		{
			get { return _lineThickness; }
			set
			{
				if (_lineThickness != value)
				{
					this.SetValue(LineThicknessProperty, value, null, ref _lineThickness);
				}
			}
		}
		public Infragistics.Reports.HorizontalLine RelatedHorizontalLine
		{
			get { return _relatedHorizontalLine; }
			set
			{
				if (_relatedHorizontalLine != value)
				{
					this.SetDataObjectValue(RelatedHorizontalLineProperty, value, null, ref _relatedHorizontalLine);
				}
			}
		}
	}
}

using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Reports
{

	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Generated Model object.")]
	[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
	internal class HorizontalLine : ReportItem
	{


		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "HorizontalLine", (DataTypeKind)1, typeof(HorizontalLine), typeof(ReportItem), (Type[])null, new Func<DataType, object>(
			(t) =>
			{
				return new HorizontalLine();
			}
		), new Action<DataType, DataCollection<DataMember>>(LoadTypeMembers), null);

		public static readonly DataProperty LineThicknessProperty = DataProperty.Create(HorizontalLine.DataTypeInstance, "LineThickness", MeasureDataType.Instance, default(Measure), DataPropertyFlags.None);
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 3;
			collection.Add(LineThicknessProperty);
			collection.Add(LineStyleProperty);
			collection.Add(LineColorProperty);
		}

		public override System.Windows.Rect DefinitionRect
		{
			get
			{
				return new System.Windows.Rect(
					Left.InPixels,
					Top.InPixels + (Height.InPixels - LineThickness.InPixels) / 2.0,
					Width.InPixels,
					LineThickness.InPixels);
			}
		}

		internal void UpdateSize()
		{
			double lt = this._lineThickness.InPixels + 0.0;
			double cy = this.Top.InPixels + (this.Height.InPixels / 2.0);
			double height = lt + 4.0;
			this.Height = new Measure(height, Unit.Pixels);
			this.Top = new Measure(cy - height / 2.0, Unit.Pixels);
		}


		public override DataType GetDataType()
		{
			return HorizontalLine.DataTypeInstance;
		}

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteObject(HorizontalLine.LineThicknessProperty, _lineThickness);
			writer.WriteEnum(HorizontalLine.LineStyleProperty, (int)_lineStyle, LineStyleDataType.Instance.Flags);
			writer.WriteObject(HorizontalLine.LineColorProperty, _lineColor);

			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 9:
					if (prop == HorizontalLine.LineStyleProperty) return this.LineStyle;
					if (prop == HorizontalLine.LineColorProperty) return this.LineColor;

					break;
				case 13:
					if (prop == HorizontalLine.LineThicknessProperty) return this.LineThickness;

					break;
			}

			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 9:
					if (prop == HorizontalLine.LineStyleProperty) { this.LineStyle = (LineStyle)value; return; }
					if (prop == HorizontalLine.LineColorProperty) { this.LineColor = (Color)value; return; }
					break;
				case 13:
					if (prop == HorizontalLine.LineThicknessProperty) { this.LineThickness = (Measure)value; return; }
					break;
			}

			base.SetValue(prop, value);
		}


		Measure _lineThickness;

		LineStyle _lineStyle;

		Color _lineColor;

		void Initialize()
		{
			this.LineStyle = LineStyle.Solid;
		}

		[ModelPropertyValidator(typeof(PositiveMeasureValidator))]
		public Measure LineThickness
		{
			get { return _lineThickness; }
			set
			{
				if (_lineThickness != value)
				{
					DataObjectImpl.SetValue<Measure>(this, LineThicknessProperty, value, OnLineThicknessPropertyChanged, ref _lineThickness);
				}
			}
		}

		public LineStyle LineStyle
		{
			get { return _lineStyle; }
			set
			{
				if (_lineStyle != value)
				{
					DataObjectImpl.SetValue<LineStyle>(this, LineStyleProperty, value, null, ref _lineStyle);
				}
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color LineColor
		{
			get { return _lineColor; }
			set
			{
				if (_lineColor != value)
				{
					DataObjectImpl.SetValue<Color>(this, LineColorProperty, value, null, ref _lineColor);
				}
			}
		}

		

		public HorizontalLine()
		{
			Initialize();
			OnInitialized();
		}

		private void OnInitialized()
		{
			this.Width = new Measure(double.NaN, Unit.Pixels);
			this.Height = new Measure(double.NaN, Unit.Pixels);
			this.LineColor = new Color("Black");
			this.LineThickness = new Measure(1.0, Unit.Pixels);
		}

		private void OnLineThicknessPropertyChanged(Measure oldValue, Measure newValue)
		{
			if (newValue.Value == 0)
			{
				this._lineThickness = oldValue;
				throw new ArgumentException(SR.InvalidThickness);
			}

			this.UpdateSize();
		}

		#region Model serialization implementation

		public static readonly DataProperty LineStyleProperty = DataProperty.Create(HorizontalLine.DataTypeInstance, "LineStyle", LineStyleDataType.Instance, LineStyle.Solid, DataPropertyFlags.None);

		public static readonly DataProperty LineColorProperty = DataProperty.Create(HorizontalLine.DataTypeInstance, "LineColor", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

		#endregion Model serialization implementation
	}
}

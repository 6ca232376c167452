using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal abstract class Axis : DataObject
	{
		private string _crossingValue;
		private double _interval;
		private bool _isInverted;
		private string _label;
		private AxisLabelSettings _labelSettings;
		private Color _majorStroke;
		private Measure _majorStrokeThickness;
		private Color _minorStroke;
		private Measure _minorStrokeThickness;
		private Color _strip;

		/// <summary>
		/// Returns a string representation of this <see cref="Axis"/>.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().Name;
		}

		private void OnInitialized()
		{
			this.Interval = double.NaN;
			this.MajorStroke = new Color("Gray");
			this.MajorStrokeThickness = new Measure(1d, Unit.Pixels);
			this.Strip = new Color("Transparent");
			this.LabelSettings = new AxisLabelSettings();
		}

		/// <summary>
		/// Creates a new <see cref="Axis"/>.
		/// </summary>
		public Axis() : base()
		{
			this.Initialize();
			this.OnInitialized();
		}

		private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection)
		{
			collection.Capacity = 10;
			collection.Add(CrossingValueProperty);
			collection.Add(IntervalProperty);
			collection.Add(IsInvertedProperty);
			collection.Add(LabelProperty);
			collection.Add(LabelSettingsProperty);
			collection.Add(MajorStrokeProperty);
			collection.Add(MajorStrokeThicknessProperty);
			collection.Add(MinorStrokeProperty);
			collection.Add(MinorStrokeThicknessProperty);
			collection.Add(StripProperty);
		}
		/// <summary>
		/// Gets the data type instance for <see cref="Axis"/>.
		/// </summary>
		/// <value>The <see cref="DataType"/> instance associated with this <see cref="Axis"/>.</value>
		public override Infragistics.Models.Data.DataType GetDataType()
		{
			return Axis.DataTypeInstance;
		}

		/// <summary>
		/// Writes the property values of this <see cref="Axis"/> to a <see cref="IDataPropertyWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="IDataPropertyWriter"/> used to write the properties of this <see cref="Axis"/>.</param>
		protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
		{
			writer.WriteString(Axis.CrossingValueProperty, _crossingValue);
			writer.WriteDouble(Axis.IntervalProperty, _interval);
			writer.WriteBool(Axis.IsInvertedProperty, _isInverted);
			writer.WriteString(Axis.LabelProperty, _label);
			writer.WriteDataObject(Axis.LabelSettingsProperty, _labelSettings);
			writer.WriteObject(Axis.MajorStrokeProperty, _majorStroke);
			writer.WriteObject(Axis.MajorStrokeThicknessProperty, _majorStrokeThickness);
			writer.WriteObject(Axis.MinorStrokeProperty, _minorStroke);
			writer.WriteObject(Axis.MinorStrokeThicknessProperty, _minorStrokeThickness);
			writer.WriteObject(Axis.StripProperty, _strip);

			base.WriteValues(writer);
		}

		/// <summary>
		/// Gets the value of the specified property from this <see cref="Axis"/>.
		/// </summary>
		/// <param name="prop">The property to get the value for.</param>
		/// <param name="createDefaultInstance">If <see langword="true"/> and the property value is null (e.g. the default state of a data object), causes an empty instance of the object to be created if it is not a type that would have an infinite hierarchy (e.g. ListOfError).</param>
		/// <returns>The value of the specified property from this <see cref="Axis"/>.</returns>
		protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance)
		{
			switch (((DataMember)prop).Name.Length)
			{
				case 5:
					if ((object)prop == LabelProperty)
						return this.Label;
					if ((object)prop == StripProperty)
						return this.Strip;
					break;
				case 8:
					if ((object)prop == IntervalProperty)
						return this.Interval;
					break;
				case 10:
					if ((object)prop == IsInvertedProperty)
						return this.IsInverted;
					break;
				case 11:
					if ((object)prop == MajorStrokeProperty)
						return this.MajorStroke;
					if ((object)prop == MinorStrokeProperty)
						return this.MinorStroke;
					break;
				case 13:
					if ((object)prop == CrossingValueProperty)
						return this.CrossingValue;
					if ((object)prop == LabelSettingsProperty)
						return this.LabelSettings;
					break;
				case 20:
					if ((object)prop == MajorStrokeThicknessProperty)
						return this.MajorStrokeThickness;
					if ((object)prop == MinorStrokeThicknessProperty)
						return this.MinorStrokeThickness;
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}

		/// <summary>
		/// Sets the value of the specified property for this <see cref="Axis"/>.
		/// </summary>
		/// <param name="prop">The property to set the value for.</param>
		/// <param name="value">The value to be set.</param>
		protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value)
		{
			switch (((DataMember)prop).Name.Length)
			{
				case 5:
					if ((object)prop == LabelProperty) {
						this.Label = (string)value;
						return; }
					if ((object)prop == StripProperty) {
						this.Strip = (Color)value;
						return; }
					break;
				case 8:
					if ((object)prop == IntervalProperty) {
						this.Interval = (double)value;
						return; }
					break;
				case 10:
					if ((object)prop == IsInvertedProperty) {
						this.IsInverted = (bool)value;
						return; }
					break;
				case 11:
					if ((object)prop == MajorStrokeProperty) {
						this.MajorStroke = (Color)value;
						return; }
					if ((object)prop == MinorStrokeProperty) {
						this.MinorStroke = (Color)value;
						return; }
					break;
				case 13:
					if ((object)prop == CrossingValueProperty) {
						this.CrossingValue = (string)value;
						return; }
					if ((object)prop == LabelSettingsProperty) {
						this.LabelSettings = (AxisLabelSettings)value;
						return; }
					break;
				case 20:
					if ((object)prop == MajorStrokeThicknessProperty) {
						this.MajorStrokeThickness = (Measure)value;
						return; }
					if ((object)prop == MinorStrokeThicknessProperty) {
						this.MinorStrokeThickness = (Measure)value;
						return; }
					break;
			}
			base.SetValue( prop, value);
		}

		/// <summary>
		/// Initializes this <see cref="Axis"/>.
		/// </summary>
		private void Initialize()
		{
			this.CrossingValue = String.Empty;
			this.Label = String.Empty;
		}

		/// <summary>
		/// Axis CrossingValue
		/// </summary>
		public string CrossingValue
		{
			get { return _crossingValue; }
			set { if (_crossingValue != value) { Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "CrossingValue"); Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.CrossingValueProperty, value, null, ref _crossingValue); } }
		}

		/// <summary>
		/// Axis Interval
		/// </summary>
		public double Interval
		{
			get { return _interval; }
			set { if (_interval != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.IntervalProperty, value, null, ref _interval); } }
		}

		/// <summary>
		/// Axis IsInverted
		/// </summary>
		public bool IsInverted
		{
			get { return _isInverted; }
			set { if (_isInverted != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.IsInvertedProperty, value, null, ref _isInverted); } }
		}

		/// <summary>
		/// Axis Label
		/// </summary>
		public string Label
		{
			get { return _label; }
			set { if (_label != value) { Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Label"); Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.LabelProperty, value, null, ref _label); } }
		}

		/// <summary>
		/// Axis LabelSettings
		/// </summary>
		public AxisLabelSettings LabelSettings
		{
			get { return _labelSettings; }
			set { if ((object)_labelSettings != (object)value) { Infragistics.Models.Data.DataObjectImpl.SetDataObjectValue(this, Axis.LabelSettingsProperty, value, null, ref _labelSettings); } }
		}

		/// <summary>
		/// Axis MajorStroke
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color MajorStroke
		{
			get { return _majorStroke; }
			set { if (_majorStroke != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.MajorStrokeProperty, value, null, ref _majorStroke); } }
		}

		/// <summary>
		/// Axis MajorStrokeThickness
		/// </summary>
		[ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
		public Measure MajorStrokeThickness
		{
			get { return _majorStrokeThickness; }
			set { if (_majorStrokeThickness != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.MajorStrokeThicknessProperty, value, null, ref _majorStrokeThickness); } }
		}

		/// <summary>
		/// Axis MinorStroke
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color MinorStroke
		{
			get { return _minorStroke; }
			set { if (_minorStroke != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.MinorStrokeProperty, value, null, ref _minorStroke); } }
		}

		/// <summary>
		/// Axis MinorStrokeThickness
		/// </summary>
		[ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
		public Measure MinorStrokeThickness
		{
			get { return _minorStrokeThickness; }
			set { if (_minorStrokeThickness != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.MinorStrokeThicknessProperty, value, null, ref _minorStrokeThickness); } }
		}

		/// <summary>
		/// Axis Strip
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Strip
		{
			get { return _strip; }
			set { if (_strip != value) { Infragistics.Models.Data.DataObjectImpl.SetValue(this, Axis.StripProperty, value, null, ref _strip); } }
		}

		/// <summary>
		/// The <see cref="DataType"/> instance associated with <see cref="Axis"/>.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports", "Axis", DataTypeKind.Class, typeof(Axis), typeof(Infragistics.Models.Data.DataObject), null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the CrossingValue value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty CrossingValueProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "CrossingValue", typeof(String), String.Empty, default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the Interval value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty IntervalProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Interval", typeof(Double), (double)0D, default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the IsInverted value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty IsInvertedProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "IsInverted", typeof(Boolean), (bool)false, default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the Label value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty LabelProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Label", typeof(String), String.Empty, default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the LabelSettings value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty LabelSettingsProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "LabelSettings", typeof(AxisLabelSettings), null, default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the MajorStroke value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty MajorStrokeProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "MajorStroke", Infragistics.Reports.ColorDataType.Instance, default(Color), default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the MajorStrokeThickness value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty MajorStrokeThicknessProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "MajorStrokeThickness", Infragistics.Reports.MeasureDataType.Instance, default(Measure), default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the MinorStroke value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty MinorStrokeProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "MinorStroke", Infragistics.Reports.ColorDataType.Instance, default(Color), default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the MinorStrokeThickness value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty MinorStrokeThicknessProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "MinorStrokeThickness", Infragistics.Reports.MeasureDataType.Instance, default(Measure), default(DataPropertyFlags));

		/// <summary>
		/// The <see cref="DataProperty"/> instance representing the Strip value.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty StripProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Strip", Infragistics.Reports.ColorDataType.Instance, default(Color), default(DataPropertyFlags));
	}
}

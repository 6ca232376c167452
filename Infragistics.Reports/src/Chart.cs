/*
 * Describes Chart to the data-model layer: a DataType descriptor naming ReportItem as base, one
 * DataProperty per stored value, and overrides that write, read and assign those values by
 * descriptor. Each override handles Chart's own six properties and hands anything else to
 * ReportItem, so lookups and serialization walk up the inheritance chain.
 */
namespace Infragistics.Reports
{
    using System;
    using Infragistics.Models.Data;
    using Infragistics.Models.Data.Serialization;
    using System.CodeDom.Compiler;

	[
	GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")
	]
	partial class Chart
	{
        /// <summary>
        /// The factory lambda builds a Chart through its constructor, so a created instance already
        /// has the Initialize defaults. LoadTypeMembers supplies the member list.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Chart", DataTypeKind.Object, typeof(Chart), typeof(ReportItem), null, t => new Chart(), LoadTypeMembers, null);

        /// <summary>
        /// The defaults given here match Initialize: no legend, default Color background, empty
        /// data source name and KeepTogether true.
        /// </summary>
        public static readonly DataProperty LegendProperty = DataProperty.Create(DataTypeInstance, "Legend", typeof(ChartLegend), null);
        public static readonly DataProperty ChartSeriesProperty = DataProperty.Create(DataTypeInstance, "ChartSeries", typeof(DataCollection<Series>));
        public static readonly DataProperty AxesProperty = DataProperty.Create(DataTypeInstance, "Axes", typeof(DataCollection<Axis>));
        public static readonly DataProperty BackgroundProperty = DataProperty.Create(DataTypeInstance, "Background", ColorDataType.Instance, default(Color));
        public static readonly DataProperty DataSourceNameProperty = DataProperty.Create(DataTypeInstance, "DataSourceName", typeof(string), string.Empty);
        public static readonly DataProperty KeepTogetherProperty = DataProperty.Create(DataTypeInstance, "KeepTogether", typeof(bool), (bool)true);

		static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			// Capacity matches the six Add calls below, and the order of the calls sets the order
			// of the members in the collection.
			collection.Capacity = 6;

			collection.Add(LegendProperty);
			collection.Add(ChartSeriesProperty);
			collection.Add(AxesProperty);
			collection.Add(BackgroundProperty);
			collection.Add(DataSourceNameProperty);
			collection.Add(KeepTogetherProperty);
		}

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		protected override void WriteValues (IDataPropertyWriter writer)
		{
			writer.WriteDataObject(LegendProperty, _legend);
			// Collections are written only once they exist, and the fields are read directly, so
			// serialization never creates an empty collection.
			if (_chartSeries != null) writer.WriteDataObject(ChartSeriesProperty, _chartSeries);
			if (_axes != null) writer.WriteDataObject(AxesProperty, _axes);
			writer.WriteObject(BackgroundProperty, _background);
			writer.WriteString(DataSourceNameProperty, _dataSourceName);
			writer.WriteBool(KeepTogetherProperty, _keepTogether);

			// Chart's values are written before ReportItem's.
			base.WriteValues(writer);
		}

		protected override object GetValue (DataProperty prop, bool createDefaultInstance)
		{
			// Descriptors are matched by reference. Reading a collection property through its
			// getter creates the collection if it is absent.
			if ((object)prop == LegendProperty) return this.Legend;
			if ((object)prop == ChartSeriesProperty) return this.ChartSeries;
			if ((object)prop == AxesProperty) return this.Axes;
			if ((object)prop == BackgroundProperty) return this.Background;
			if ((object)prop == DataSourceNameProperty) return this.DataSourceName;
			if ((object)prop == KeepTogetherProperty) return this.KeepTogether;

			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue (DataProperty prop, object value)
		{
			if ((object)prop == LegendProperty) { this.Legend = (ChartLegend)value; return; }
			// Collection properties can't be replaced, so these descriptors go to
			// ThrowCannotSetCollectionProperty instead of to a setter.
			if ((object)prop == ChartSeriesProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("ChartSeries");
			if ((object)prop == AxesProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("Axes");
			// The casts unbox directly, so a value of the wrong type, or null for Color or bool,
			// throws.
			if ((object)prop == BackgroundProperty) { this.Background = (Color)value; return; }
			if ((object)prop == DataSourceNameProperty) { this.DataSourceName = (string)value; return; }
			if ((object)prop == KeepTogetherProperty) { this.KeepTogether = (bool)value; return; }

			base.SetValue(prop, value);
		}
    }
}

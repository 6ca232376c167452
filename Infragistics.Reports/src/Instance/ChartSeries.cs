using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Clone;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class ChartSeries : DataObject, IBindable
	{
		#region Fields

		private string _dataMapping;
		private Series _relatedSeries;
		private Guid _reportDataSourceId;

		#endregion //Fields

		#region Constructors

		public ChartSeries()
		{
			this.Initialize();
		}

		public ChartSeries( Series series)
		{
			this.RelatedSeries = series;
		}

		#endregion //Constructors

		#region DataSource


		public System.Collections.IEnumerable DataSource { get; set; }

		#endregion //DataSource

		#region Bindings

		public DataCollection<Binding> Bindings
		{
			get { return new DataCollection<Binding>(0); } // Just to get it
		}

		#endregion //Bindings

		#region Properties

		public string DataMapping
		{
			get { return this._dataMapping; }
			set
			{
				if (this._dataMapping != value)
				{
					DataObjectImpl.ValidateStringValue(value, "DataMapping");
					DataObjectImpl.SetValue<string>(this, DataMappingProperty, value, null, ref this._dataMapping);
				}
			}
		}

		public Series RelatedSeries
		{
			get { return this._relatedSeries; }
			set
			{
				if (this._relatedSeries != value)
					DataObjectImpl.SetDataObjectValue<Series>(this, RelatedSeriesProperty, value, null, ref this._relatedSeries);
			}
		}

		public Guid ReportDataSourceId
		{
			get { return this._reportDataSourceId; }
			set
			{
				if (this._reportDataSourceId != value)
					DataObjectImpl.SetValue<Guid>(this, ReportDataSourceIdProperty, value, null, ref this._reportDataSourceId);
			}
		}

		#endregion //Properties

		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"ChartSeries", //name
			DataTypeKind.Component, //kind
			typeof(ChartSeries), //nativeType
			typeof(DataObject), //baseType
			null, //genericTypeArguments
			t => new ChartSeries(), //defaultLoader
			ChartSeries.LoadTypeMembers
		);


		

		private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 3;
			collection.Add(ChartSeries.DataMappingProperty);
			collection.Add(ChartSeries.RelatedSeriesProperty);
			collection.Add(ChartSeries.ReportDataSourceIdProperty);
		}

		public static readonly DataProperty DataMappingProperty = DataProperty.Create(
			type: ChartSeries.DataTypeInstance,
			name: "DataMapping",
			propType: typeof(string),
			defaultValue: string.Empty
		);
		public static readonly DataProperty RelatedSeriesProperty = DataProperty.Create(
			type: ChartSeries.DataTypeInstance,
			name: "RelatedSeries",
			propType: typeof(Series),
			defaultValue: null
		);
		public static readonly DataProperty ReportDataSourceIdProperty = DataProperty.Create(
			type: ChartSeries.DataTypeInstance,
			name: "ReportDataSourceId",
			propType: typeof(Guid),
			defaultValue: Guid.Empty
		);
		public override DataType GetDataType()
		{
			return ChartSeries.DataTypeInstance;
		}

		

		#endregion

		#region Serialization

		protected override void WriteValues( IDataPropertyWriter writer)
		{
			writer.WriteString(DataMappingProperty, this._dataMapping);
			writer.WriteDataObject(RelatedSeriesProperty, this._relatedSeries);
			writer.WriteGuid(ReportDataSourceIdProperty, this._reportDataSourceId);
			base.WriteValues(writer);
		}

		protected override object GetValue( DataProperty prop, bool createDefaultInstance)
		{
			if (prop == ChartSeries.DataMappingProperty) { return DataMapping; }
			if (prop == ChartSeries.RelatedSeriesProperty) { return RelatedSeries; }
			if (prop == ChartSeries.ReportDataSourceIdProperty) { return ReportDataSourceId; }
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue( DataProperty prop, object value)
		{
			if (prop == ChartSeries.DataMappingProperty) { DataMapping = (string)value; return; }
			if (prop == ChartSeries.RelatedSeriesProperty) { RelatedSeries = (Series)value; return; }
			if (prop == ChartSeries.ReportDataSourceIdProperty) { ReportDataSourceId = (Guid)value; return; }
			base.SetValue(prop, value);
		}
		#endregion

		#region Initialize

		private void Initialize()
		{
			this.DataMapping = string.Empty;
		}

		#endregion //Initialize
	}
}

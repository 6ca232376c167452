using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	/// <summary>
	/// A processed report: the pages it has been laid out on.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Report : DataObject
	{
		#region Fields

		private DataCollection<Page> _pages;

		#endregion //Fields

		#region Properties

		/// <summary>
		/// Gets the pages of the report in page number order.
		/// </summary>
		public DataCollection<Page> Pages
		{
			get
			{
				if (this._pages == null)
				{
					this._pages = new DataCollection<Page>(this, PagesProperty);
					DataObjectImpl.NotifyCollectionCreated(this, PagesProperty, this._pages);
				}
				return this._pages;
			}
		}

		#endregion //Properties

		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"Report", //name
			DataTypeKind.Component, //kind
			typeof(Report), //nativeType
			typeof(DataObject), //baseType
			null, //genericTypeArguments
			t => new Report(), //defaultLoader
			Report.LoadTypeMembers
		);

		private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 1;
			collection.Add(Report.PagesProperty);
		}

		public static readonly DataProperty PagesProperty = DataProperty.Create(
			type: Report.DataTypeInstance,
			name: "Pages",
			propType: typeof(DataCollection<Page>),
			defaultValue: null
		);
		public override DataType GetDataType()
		{
			return Report.DataTypeInstance;
		}

		#endregion

		#region Serialization

		protected override void WriteValues( IDataPropertyWriter writer)
		{
			if (this._pages != null)
				writer.WriteDataObject(PagesProperty, this._pages);
			base.WriteValues(writer);
		}

		protected override object GetValue( DataProperty prop, bool createDefaultInstance)
		{
			if (prop == Report.PagesProperty) { return Pages; }
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue( DataProperty prop, object value)
		{
			if (prop == Report.PagesProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("Pages");
			base.SetValue(prop, value);
		}
		#endregion

		#region Constructors

		public Report() { }

		#endregion //Constructors

	}
}

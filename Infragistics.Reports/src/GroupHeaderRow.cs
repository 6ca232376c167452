using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;
using System.Windows;

namespace Infragistics.Reports
{

	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupHeaderRow : TabularRow
	{


		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "GroupHeaderRow", (DataTypeKind)1, typeof(GroupHeaderRow), typeof(TabularRow), (Type[])null, new Func<DataType, object>(
			(t) =>
			{
				return new GroupHeaderRow();
			}
		), new Action<DataType, DataCollection<DataMember>>(LoadTypeMembers), null);

		public static readonly DataProperty RepeatInNewPageProperty = DataProperty.Create(GroupHeaderRow.DataTypeInstance, "RepeatInNewPage", typeof(bool), (object)false, DataPropertyFlags.None);
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 1;
			collection.Add(RepeatInNewPageProperty);
		}



		public override RowType Type
		{
			get
			{
				return RowType.GroupHeader;
			}
		}

		public override DataType GetDataType()
		{
			return GroupHeaderRow.DataTypeInstance;
		}

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteBool(GroupHeaderRow.RepeatInNewPageProperty, this._repeatInNewPage);

			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 15:
					if (prop == GroupHeaderRow.RepeatInNewPageProperty) return this.RepeatInNewPage;

					break;
			}

			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 15:
					if (prop == GroupHeaderRow.RepeatInNewPageProperty) { this.RepeatInNewPage = (bool)value; return; }
					break;
			}

			base.SetValue(prop, value);
		}


		bool _repeatInNewPage;

		public bool RepeatInNewPage
		{
			get { return this._repeatInNewPage; }
			set
			{
				if (this._repeatInNewPage != value)
				{
					DataObjectImpl.SetValue<bool>(this, RepeatInNewPageProperty, value, null, ref this._repeatInNewPage);
				}
			}
		}
	}
}

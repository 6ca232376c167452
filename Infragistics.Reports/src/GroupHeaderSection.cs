using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;
using System.Windows;

namespace Infragistics.Reports
{

	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupHeaderSection : GroupSection
	{


		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "GroupHeaderSection", (DataTypeKind)1, typeof(GroupHeaderSection), typeof(GroupSection), (Type[])null, new Func<DataType, object>(
			(t) =>
			{
				return new GroupHeaderSection();
			}
		), null, null);



		public override DataType GetDataType()
		{
			return GroupHeaderSection.DataTypeInstance;
		}
	}
}

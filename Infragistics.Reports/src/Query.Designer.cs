#pragma warning disable 169, 219, 414

using System;
using System.Windows;
using Infragistics.Models.Data;
using DataObject = Infragistics.Models.Data.DataObject;
using Infragistics.Models.Data.Bindings;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal class Query : DataObject
{
	#region Member Variables

	private uint _timeout;
	private string _commandText;

	#endregion // Member Variables


	#region Public Methods
	internal Query Clone()
	{
		Query clone = new Query()
		{
			CommandText = this.CommandText,
			Timeout = this.Timeout,
		};
		return clone;
	}

	internal bool Unchanged(object obj)
	{
		if (obj == null)
			return false;
		var it = obj as Query;
		if (it == null)
			return false;
		if (!this.CommandText.Equals(it.CommandText, StringComparison.Ordinal))
			return false;
		if (!this.Timeout.Equals(it.Timeout))
			return false;
		return true;
	}
	#endregion // Public Methods

    #region Constructor

	public Query() 
		: base()
    {
        Initialize();
    }

    #endregion // Constructor

	#region Type Info

	/// <summary>
	/// The type object instance representing the data type for this class.
	/// </summary>
    new public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Query", DataTypeKind.User, typeof(Query), typeof(DataObject), null,
	 t =>
	 {
		 return new Query();
	 },
     LoadTypeMembers,
     null);

    #endregion // Type Info


    #region Member registration

	private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
	{
		collection.Capacity = 2;

		collection.Add(TimeoutProperty);
		collection.Add(CommandTextProperty);
	}

	public static readonly DataProperty TimeoutProperty = DataProperty.Create(DataTypeInstance, "Timeout", typeof(uint), 0u, DataPropertyFlags.None);
	public static readonly DataProperty CommandTextProperty = DataProperty.Create(DataTypeInstance, "CommandText", typeof(String), string.Empty, DataPropertyFlags.None);

	#endregion // Member registration

	#region GetDataType

	public override DataType GetDataType()
	{
		return DataTypeInstance;
	}
	#endregion // GetDataType

	#region Serialization

    protected override void WriteValues(IDataPropertyWriter writer)
    {
		writer.WriteInt(TimeoutProperty, (int)_timeout);
		writer.WriteString(CommandTextProperty, _commandText);
		base.WriteValues(writer);
    }
	#endregion // Serialization

    #region GetValue/SetValue

    protected override object GetValue(DataProperty prop, bool createDefaultInstance)
    {
        switch (prop.Name.Length)
        {
			case 7:
				if ((System.Object)prop == (System.Object)TimeoutProperty)
					return this.Timeout;
				break;
			case 11:
				if ((System.Object)prop == (System.Object)CommandTextProperty)
					return this.CommandText;
				break;
        }
		return base.GetValue(prop, createDefaultInstance);
    }
    protected override void SetValue(DataProperty prop, object value)
    {
        switch (prop.Name.Length)
        {
			case 7:
				if ((System.Object)prop == (System.Object)TimeoutProperty)
				{
					this.Timeout = (uint)DataBuiltInTypes.UInt.ConvertFromObject(value);
					return;
				}
				break;
			case 11:
				if ((System.Object)prop == (System.Object)CommandTextProperty)
				{
					this.CommandText = (string)value;
					return;
				}
				break;
        }
		base.SetValue(prop, value);
    }

	#endregion // GetValue/SetValue

	#region Initialize

    private void Initialize()
    {
		this.CommandText = string.Empty;
    }

    #endregion // Initialize

	#region Member Implementations

	#region Timeout

	public uint Timeout
	{
		get
		{
			return this._timeout;
		}
		set
		{
			if (this._timeout != value)
			{
				DataObjectImpl.SetValue<uint>(this, TimeoutProperty, value, null, ref _timeout);
			}
		}
	}
	#endregion // Timeout

	#region CommandText

	public string CommandText
	{
		get
		{
			return this._commandText;
		}
		set
		{
			if (this._commandText != value)
			{
				DataObjectImpl.ValidateStringValue(value, "CommandText");
				DataObjectImpl.SetValue<string>(this, CommandTextProperty, value, null, ref _commandText);
			}
		}
	}
	#endregion // CommandText


	#endregion // Member Implementations

}
}
#pragma warning restore 169, 219, 414

using System;

namespace Infragistics.Reports
{
    /// <summary>
    /// A class that contains data used by data sources who may be binded to a parameter.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal partial class ParameterDataSourceReference : Infragistics.Models.Data.DataObject
    {
        #region Variables
        private string _dataSourceName;
        private string _valueMember;
        private string _labelMember;
        #endregion // Variables

        #region Methods
        internal bool MyEquals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var param2 = obj as ParameterDataSourceReference;
            if (param2 == null)
            {
                return false;
            }

            var allComponentsAreEqual = DataSourceName.Equals(param2.DataSourceName, StringComparison.InvariantCulture);
            allComponentsAreEqual &= LabelMember.Equals(param2.LabelMember, StringComparison.InvariantCulture);
            allComponentsAreEqual &= ValueMember.Equals(param2.ValueMember, StringComparison.InvariantCulture);
            return allComponentsAreEqual;
        }
        #endregion // Methods
    }

    #region ParameterDataSourceReference Implementation
internal partial class ParameterDataSourceReference
    {
        #region MetaData

        /// <summary>
        /// Represents the DataType for the ParameterDataSourceReference type.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports", "ParameterDataSourceReference", Infragistics.Models.Data.DataTypeKind.Class, typeof(ParameterDataSourceReference), typeof(Infragistics.Models.Data.DataObject), null, (t) => new ParameterDataSourceReference(), LoadTypeMembers, null);

        /// <summary>
        /// Represents the <see cref="DataSourceName"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty DataSourceNameProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "DataSourceName", typeof(string), string.Empty, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="ValueMember"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty ValueMemberProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ValueMember", typeof(string), string.Empty, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="LabelMember"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty LabelMemberProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "LabelMember", typeof(string), string.Empty, Infragistics.Models.Data.DataPropertyFlags.None);

        #endregion MetaData

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDataSourceReference"/> class.
        /// </summary>
        public ParameterDataSourceReference() : 
                base()
        {
            this.Initialize();
        }

        private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection)
        {
            collection.Capacity = 3;
            collection.Add(ParameterDataSourceReference.DataSourceNameProperty);
            collection.Add(ParameterDataSourceReference.ValueMemberProperty);
            collection.Add(ParameterDataSourceReference.LabelMemberProperty);
        }

        private void Initialize()
        {
            this.DataSourceName = string.Empty;
            this.ValueMember = string.Empty;
            this.LabelMember = string.Empty;
        }

        #endregion Constructor

        #region Properties

        #region DataType Accessor
        /// <summary>
        /// Gets the type of the <see cref="DataType"/> instance.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property will be overridden by derived types.
        /// </para>
        /// </remarks>
        public override Infragistics.Models.Data.DataType GetDataType()
        {
            return ParameterDataSourceReference.DataTypeInstance;
        }
        #endregion DataType Accessor

        #region Serialization

        /// <summary>
        /// Serializes the data properties to a <see cref="Infragistics.Models.Data.Serialization.IDataPropertyWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to which values are serialized.</param>
        /// <remarks>
        /// This method should call the base type's <see cref="WriteValues"/> as the last thing it does.
        /// </remarks>
        protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
        {
            writer.WriteString(DataSourceNameProperty, this._dataSourceName);
            writer.WriteString(ValueMemberProperty, this._valueMember);
            writer.WriteString(LabelMemberProperty, this._labelMember);

			base.WriteValues(writer);
        }

        #endregion Serialization

        #region Get/SetValue

        #region GetValue
        protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance)
        {
            switch(prop.Name.Length)
            {
                case 11:
                    if ((object)ValueMemberProperty == (object)prop)
                    	return this.ValueMember;

                    if ((object)LabelMemberProperty == (object)prop)
                    	return this.LabelMember;

                    break;
                case 14:
                    if ((object)DataSourceNameProperty == (object)prop)
                    	return this.DataSourceName;

                    break;
            }

			return base.GetValue(prop, createDefaultInstance);
		}
        #endregion // GetValue

        #region SetValue
        protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value)
        {
            switch(prop.Name.Length)
            {
                case 11:
                    if ((object)ValueMemberProperty == (object)prop)
                    {
                    	this.ValueMember = (string)value;
                    	return;
                    }

                    if ((object)LabelMemberProperty == (object)prop)
                    {
                    	this.LabelMember = (string)value;
                    	return;
                    }

                    break;
                case 14:
                    if ((object)DataSourceNameProperty == (object)prop)
                    {
                    	this.DataSourceName = (string)value;
                    	return;
                    }

                    break;
            }

			base.SetValue(prop, value);
        }
        #endregion SetValue

        #endregion // Get/SetValue

        #region DataSourceName
		/// <summary>
		/// Gets/sets the value of the <see cref="DataSourceName"/> property.
		/// </summary>
		public string DataSourceName
		{
			get
			{
				return this._dataSourceName;
			}
			set
			{
				if (this._dataSourceName != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "DataSourceName");
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, DataSourceNameProperty, value, null, ref this._dataSourceName);
				}
			}
		}
        #endregion // DataSourceName

        #region ValueMember
		/// <summary>
		/// Gets/sets the value of the <see cref="ValueMember"/> property.
		/// </summary>
		public string ValueMember
		{
			get
			{
				return this._valueMember;
			}
			set
			{
				if (this._valueMember != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "ValueMember");
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, ValueMemberProperty, value, null, ref this._valueMember);
				}
			}
		}
        #endregion // ValueMember

        #region LabelMember
		/// <summary>
		/// Gets/sets the value of the <see cref="LabelMember"/> property.
		/// </summary>
		public string LabelMember
		{
			get
			{
				return this._labelMember;
			}
			set
			{
				if (this._labelMember != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "LabelMember");
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, LabelMemberProperty, value, null, ref this._labelMember);
				}
			}
		}
        #endregion // LabelMember

        #endregion // Properties
    }
    #endregion // ParameterDataSourceReference Implementation
}

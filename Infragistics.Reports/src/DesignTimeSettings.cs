using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal class DesignTimeSettings : DataObject
{

		#region Fields

		private bool _fixedPaper;
		private Measure _designSurfaceHeight;
		private Measure _designSurfaceWidth;
		
		#endregion Fields

		#region Ctor

		public DesignTimeSettings()
		{
		}
		
		#endregion Ctor
		
		#region Static

		/// <summary>The data type instance.</summary>
		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType(
				"Infragistics.Reports",
				"DesignTimeSettings",
				Infragistics.Models.Data.DataTypeKind.DataObject,
				typeof(DesignTimeSettings),
				typeof(Infragistics.Models.Data.DataObject),
				null,
				t => new DesignTimeSettings(),
				LoadTypeMembers,
				null);

		#region FixedPaper

		/// <summary>The 'FixedPaper' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty FixedPaperProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"FixedPaper",
						typeof(bool),
						false,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion FixedPaper

		#region DesignSurfaceHeight

		/// <summary>The 'DesignSurfaceHeight' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty DesignSurfaceHeightProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"DesignSurfaceHeight",
						MeasureDataType.Instance,
						default(Measure),
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion DesignSurfaceHeight

		#region DesignSurfaceWidth

		/// <summary>The 'DesignSurfaceWidth' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty DesignSurfaceWidthProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"DesignSurfaceWidth",
						MeasureDataType.Instance,
						default(Measure),
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion DesignSurfaceWidth
		
		private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection)
		{
			collection.Capacity = 3;
		
			collection.Add(
					FixedPaperProperty);
			collection.Add(
					DesignSurfaceHeightProperty);
			collection.Add(
					DesignSurfaceWidthProperty);
		}

		#endregion Static
		
		#region Type

		/// <summary>Gets the data type that describes this type.</summary>
		/// <returns>The data type that describes this type.</returns>
		public override Infragistics.Models.Data.DataType GetDataType()
		{
			return DesignTimeSettings.DataTypeInstance;
		}
		
		#endregion Type

		#region Serialization
		
		#region WriteValues
		/// <summary>Writes the property values.</summary>
		/// <param name="writer">An <see cref="Infragistics.Models.Data.Serialization.IDataPropertyWriter"/> used to write the property values.</param>
		protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
		{
				writer.WriteBool(
						FixedPaperProperty,
						_fixedPaper);
				writer.WriteObject(
						DesignSurfaceHeightProperty,
						_designSurfaceHeight);
				writer.WriteObject(
						DesignSurfaceWidthProperty,
						_designSurfaceWidth);
		
			base.WriteValues(writer);
		}
		
		#endregion WriteValues
		
		#endregion Serialization

		#region Property

		#region Indexer
		
		/// <summary>Gets or sets the value of a data property.</summary>
		/// <param name="prop">A <see cref="Infragistics.Models.Data.DataProperty"/> which identifies the property.</param>
		/// <param name="createDefaultInstance">A value indicating whether objects that have not been instantiated should be created.</param>
		/// <returns>The property value.</returns>
		protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 10: // FixedPaper
					if (prop == FixedPaperProperty)
						return this.FixedPaper;
					break;
				case 18: // DesignSurfaceWidth
					if (prop == DesignSurfaceWidthProperty)
						return this.DesignSurfaceWidth;
					break;
				case 19: // DesignSurfaceHeight
					if (prop == DesignSurfaceHeightProperty)
						return this.DesignSurfaceHeight;
					break;
				
			}
			
			return base.GetValue(prop, createDefaultInstance);
		}
		
		/// <summary>Sets the value of a data property.</summary>
		/// <param name="prop">A <see cref="Infragistics.Models.Data.DataProperty"/> which identifies the property.</param>
		/// <param name="value">The value to assign to the property.</param>
		protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 10: // FixedPaper
					if (prop == FixedPaperProperty)
					{
						this.FixedPaper = (bool)value;
						return;
					}
					break;
					
				case 18: // DesignSurfaceWidth
					if (prop == DesignSurfaceWidthProperty)
					{
						this.DesignSurfaceWidth = (Measure)value;
						return;
					}
					break;
					
				case 19: // DesignSurfaceHeight
					if (prop == DesignSurfaceHeightProperty)
					{
						this.DesignSurfaceHeight = (Measure)value;
						return;
					}
					break;
					
			}
		
			base.SetValue(prop, value);
		}
		#endregion Indexer
		
		#region FixedPaper
		/// <summary>Gets or sets the 'FixedPaper' value.</summary>
		public bool FixedPaper
		{
			get
			{
				return _fixedPaper;
			}
			
			set
			{
				if (_fixedPaper != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DesignTimeSettings.FixedPaperProperty,
							value,
							null,
							ref _fixedPaper);
				}
			}
		
		}
		#endregion FixedPaper
		
		#region DesignSurfaceHeight
		/// <summary>Gets or sets the 'DesignSurfaceHeight' value.</summary>
		public Measure DesignSurfaceHeight
		{
			get
			{
				return _designSurfaceHeight;
			}
			
			set
			{
				if (_designSurfaceHeight != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DesignTimeSettings.DesignSurfaceHeightProperty,
							value,
							null,
							ref _designSurfaceHeight);
				}
			}
		
		}
		#endregion DesignSurfaceHeight
		
		#region DesignSurfaceWidth
		/// <summary>Gets or sets the 'DesignSurfaceWidth' value.</summary>
		public Measure DesignSurfaceWidth
		{
			get
			{
				return _designSurfaceWidth;
			}
			
			set
			{
				if (_designSurfaceWidth != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DesignTimeSettings.DesignSurfaceWidthProperty,
							value,
							null,
							ref _designSurfaceWidth);
				}
			}
		
		}
		#endregion DesignSurfaceWidth
		#endregion Property
}

}

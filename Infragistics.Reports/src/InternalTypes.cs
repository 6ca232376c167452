using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.ComponentModel;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Expression = System.Linq.Expressions.Expression;
using LambdaExpression = System.Linq.Expressions.LambdaExpression;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class FooterColumn : TabularColumn
	{
		public FooterColumn( ) : base( )
		{
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "FooterColumn", DataTypeKind.Class, typeof( FooterColumn ), typeof( TabularColumn ), null, ( t ) => { return new FooterColumn(); }, null, null );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class FooterRow : TabularRow
	{
		public override RowType Type { get { return RowType.Footer; } }

		public FooterRow( ) : base( )
		{
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "FooterRow", DataTypeKind.Class, typeof( FooterRow ), typeof( TabularRow ), null, ( t ) => { return new FooterRow(); }, null, null );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Group : Infragistics.Models.Data.DataObject
	{
		public Group( ) : base( )
		{
			Initialize();
		}
		
		private static void LoadTypeMembers( Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection< Infragistics.Models.Data.DataMember > collection )
		{
			collection.Capacity = 6;
			collection.Add( NameProperty );
			collection.Add( FiltersProperty );
			collection.Add( SortExpressionsProperty );
			collection.Add( GroupExpressionsProperty );
			collection.Add( ChildrenProperty );
			collection.Add( IsDetailProperty );
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		protected override void WriteValues( IDataPropertyWriter writer ) 
		{
			writer.WriteString( NameProperty, _name );
			if ( _filters != null ) { writer.WriteDataObject( FiltersProperty, _filters ); };
			if ( _sortExpressions != null ) { writer.WriteDataObject( SortExpressionsProperty, _sortExpressions ); };
			if ( _groupExpressions != null ) { writer.WriteDataObject( GroupExpressionsProperty, _groupExpressions ); };
			if ( _children != null ) { writer.WriteDataObject( ChildrenProperty, _children ); };
			writer.WriteBool( IsDetailProperty, _isDetail );
			base.WriteValues( writer );
		}

		protected override object GetValue( Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 4: if ( prop == NameProperty ) { return this.Name;} ; break;
				case 7: if ( prop == FiltersProperty ) { return this.Filters;} ; break;
				case 8: if ( prop == ChildrenProperty ) { return this.Children; } if ( prop == IsDetailProperty ) { return this.IsDetail;} ; break;
				case 15: if ( prop == SortExpressionsProperty ) { return this.SortExpressions;} ; break;
				case 16: if ( prop == GroupExpressionsProperty ) { return this.GroupExpressions;} ; break;
			}
			return base.GetValue( prop, createDefaultInstance );
		}

		protected override void SetValue( Infragistics.Models.Data.DataProperty prop, object value )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 4: if ( prop == NameProperty ) { this.Name = (string)value; return; } ; break;
				case 7: if ( prop == FiltersProperty ) { DataObjectImpl.ThrowCannotSetCollectionProperty("Filters"); } ; break;
				case 8: if ( prop == ChildrenProperty ) { DataObjectImpl.ThrowCannotSetCollectionProperty("Children"); } if ( prop == IsDetailProperty ) { this.IsDetail = (bool)value; return;} ; break;
				case 15: if ( prop == SortExpressionsProperty ) { DataObjectImpl.ThrowCannotSetCollectionProperty("SortExpressions"); } ; break;
				case 16: if ( prop == GroupExpressionsProperty ) { DataObjectImpl.ThrowCannotSetCollectionProperty("GroupExpressions"); } ; break;
			}

			base.SetValue( prop, value );
		}
		private void Initialize( )
		{
			this.Name = string.Empty;
		}

		private string _name;
		private Infragistics.Models.Data.DataCollection<Filter> _filters;
		private Infragistics.Models.Data.DataCollection<SortExpression> _sortExpressions;
		private Infragistics.Models.Data.DataCollection<GroupExpression> _groupExpressions;
		private Infragistics.Models.Data.DataCollection<Group> _children;
		private bool _isDetail;
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if ( _name != value ) 
				{
					DataObjectImpl.ValidateStringValue( value, "Name" );
					DataObjectImpl.SetValue<string>( this, NameProperty, value, null, ref _name );
				}
			}
		}

		public Infragistics.Models.Data.DataCollection<Filter> Filters
		{
			get
			{
				if ( _filters == null ) 
				{ 
					_filters = new Infragistics.Models.Data.DataCollection<Filter>( this, FiltersProperty );
					DataObjectImpl.NotifyCollectionCreated( this, FiltersProperty, _filters );
				}
				return _filters;
			}
		}

		public Infragistics.Models.Data.DataCollection<SortExpression> SortExpressions
		{
			get
			{
				if ( _sortExpressions == null ) 
				{ 
					_sortExpressions = new Infragistics.Models.Data.DataCollection<SortExpression>( this, SortExpressionsProperty );
					DataObjectImpl.NotifyCollectionCreated( this, SortExpressionsProperty, _sortExpressions );
				}
				return _sortExpressions;
			}
		}

		public Infragistics.Models.Data.DataCollection<GroupExpression> GroupExpressions
		{
			get
			{
				if ( _groupExpressions == null ) 
				{ 
					_groupExpressions = new Infragistics.Models.Data.DataCollection<GroupExpression>( this, GroupExpressionsProperty );
					DataObjectImpl.NotifyCollectionCreated( this, GroupExpressionsProperty, _groupExpressions );
				}
				return _groupExpressions;
			}
		}

		public Infragistics.Models.Data.DataCollection<Group> Children
		{
			get
			{
				if ( _children == null ) 
				{ 
					_children = new Infragistics.Models.Data.DataCollection<Group>( this, ChildrenProperty );
					DataObjectImpl.NotifyCollectionCreated( this, ChildrenProperty, _children );
				}
				return _children;
			}
		}

		public bool IsDetail
		{
			get
			{
				return _isDetail;
			}
			set
			{
				if ( _isDetail != value ) 
				{
					DataObjectImpl.SetValue<bool>( this, IsDetailProperty, value, null, ref _isDetail );
				}
			}
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "Group", DataTypeKind.Class, typeof( Group ), typeof( Infragistics.Models.Data.DataObject ), null, ( t ) => { return new Group(); }, LoadTypeMembers, null );
		public static readonly DataProperty NameProperty = DataProperty.Create( DataTypeInstance, "Name", typeof(string), string.Empty );
		public static readonly DataProperty FiltersProperty = DataProperty.Create( DataTypeInstance, "Filters", typeof(Infragistics.Models.Data.DataCollection<Filter>), null );
		public static readonly DataProperty SortExpressionsProperty = DataProperty.Create( DataTypeInstance, "SortExpressions", typeof(Infragistics.Models.Data.DataCollection<SortExpression>), null );
		public static readonly DataProperty GroupExpressionsProperty = DataProperty.Create( DataTypeInstance, "GroupExpressions", typeof(Infragistics.Models.Data.DataCollection<GroupExpression>), null );
		public static readonly DataProperty ChildrenProperty = DataProperty.Create( DataTypeInstance, "Children", typeof(Infragistics.Models.Data.DataCollection<Group>), null );
		public static readonly DataProperty IsDetailProperty = DataProperty.Create( DataTypeInstance, "IsDetail", typeof(bool), false );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupExpression : Infragistics.Models.Data.DataObject
	{
		public LambdaExpression LinqExpression { get; set; }
		public GroupExpression( ) : base( )
		{
			Initialize();
		}
		
		private static void LoadTypeMembers( Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection< Infragistics.Models.Data.DataMember > collection )
		{
			collection.Capacity = 2;
			collection.Add( ExpressionProperty );
			collection.Add( GroupExpressionTypeProperty );
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		protected override void WriteValues( IDataPropertyWriter writer ) 
		{
			writer.WriteString( ExpressionProperty, _expression );
			writer.WriteEnum( GroupExpressionTypeProperty, (int)_groupExpressionType, ReportExpressionTypeDataType.Instance.Flags );
			base.WriteValues( writer );
		}

		protected override object GetValue( Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 10: if ( prop == ExpressionProperty ) { return this.Expression;} ; break;
				case 19: if ( prop == GroupExpressionTypeProperty ) { return this.GroupExpressionType;} ; break;
			}
			return base.GetValue( prop, createDefaultInstance );
		}

		protected override void SetValue( Infragistics.Models.Data.DataProperty prop, object value )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 10: if ( prop == ExpressionProperty ) { this.Expression = (string)value; return; } ; break;
				case 19: if ( prop == GroupExpressionTypeProperty ) { this.GroupExpressionType = (ReportExpressionType)value; return;} ; break;
			}

			base.SetValue( prop, value );
		}
		private void Initialize( )
		{
			this.Expression = string.Empty;
		}

		private string _expression;
		private ReportExpressionType _groupExpressionType;
		public string Expression
		{
			get
			{
				return _expression;
			}
			set
			{
				if ( _expression != value ) 
				{
					DataObjectImpl.ValidateStringValue( value, "Expression" );
					DataObjectImpl.SetValue<string>( this, ExpressionProperty, value, null, ref _expression );
				}
			}
		}

		public ReportExpressionType GroupExpressionType
		{
			get
			{
				return _groupExpressionType;
			}
			set
			{
				if ( _groupExpressionType != value ) 
				{
					DataObjectImpl.SetValue<ReportExpressionType>( this, GroupExpressionTypeProperty, value, null, ref _groupExpressionType );
				}
			}
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "GroupExpression", DataTypeKind.Class, typeof( GroupExpression ), typeof( Infragistics.Models.Data.DataObject ), null, ( t ) => { return new GroupExpression(); }, LoadTypeMembers, null );
		public static readonly DataProperty ExpressionProperty = DataProperty.Create( DataTypeInstance, "Expression", typeof(string), string.Empty );
		public static readonly DataProperty GroupExpressionTypeProperty = DataProperty.Create( DataTypeInstance, "GroupExpressionType", ReportExpressionTypeDataType.Instance, 0 );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupFooterColumn : TabularColumn
	{
		public GroupFooterColumn( ) : base( )
		{
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "GroupFooterColumn", DataTypeKind.Class, typeof( GroupFooterColumn ), typeof( TabularColumn ), null, ( t ) => { return new GroupFooterColumn(); }, null, null );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupFooterRow : TabularRow
	{
		public override RowType Type { get { return RowType.GroupFooter; } }

		public GroupFooterRow( ) : base( )
		{
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "GroupFooterRow", DataTypeKind.Class, typeof( GroupFooterRow ), typeof( TabularRow ), null, ( t ) => { return new GroupFooterRow(); }, null, null );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupSection : ReportSection
	{
		public GroupSection( ) : base( )
		{
			Initialize();
		}
		
		private static void LoadTypeMembers( Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection< Infragistics.Models.Data.DataMember > collection )
		{
			collection.Capacity = 4;
			collection.Add( GroupNameProperty );
			collection.Add( InsertPageBreakBeforeProperty );
			collection.Add( InsertPageBreakAfterProperty );
			collection.Add( KeepTogetherProperty );
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		protected override void WriteValues( IDataPropertyWriter writer ) 
		{
			writer.WriteString( GroupNameProperty, _groupName );
			writer.WriteBool( InsertPageBreakBeforeProperty, _insertPageBreakBefore );
			writer.WriteBool( InsertPageBreakAfterProperty, _insertPageBreakAfter );
			writer.WriteBool( KeepTogetherProperty, _keepTogether );
			base.WriteValues( writer );
		}

		protected override object GetValue( Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 9: if ( prop == GroupNameProperty ) { return this.GroupName;} ; break;
				case 12: if ( prop == KeepTogetherProperty ) { return this.KeepTogether;} ; break;
				case 20: if ( prop == InsertPageBreakAfterProperty ) { return this.InsertPageBreakAfter;} ; break;
				case 21: if ( prop == InsertPageBreakBeforeProperty ) { return this.InsertPageBreakBefore;} ; break;
			}
			return base.GetValue( prop, createDefaultInstance );
		}

		protected override void SetValue( Infragistics.Models.Data.DataProperty prop, object value )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 9: if ( prop == GroupNameProperty ) { this.GroupName = (string)value; return; } ; break;
				case 12: if ( prop == KeepTogetherProperty ) { this.KeepTogether = (bool)value; return;} ; break;
				case 20: if ( prop == InsertPageBreakAfterProperty ) { this.InsertPageBreakAfter = (bool)value; return;} ; break;
				case 21: if ( prop == InsertPageBreakBeforeProperty ) { this.InsertPageBreakBefore = (bool)value; return;} ; break;
			}

			base.SetValue( prop, value );
		}
		private void Initialize( )
		{
			this.GroupName = string.Empty;
			this.KeepTogether = true;
		}

		private string _groupName;
		private bool _insertPageBreakBefore;
		private bool _insertPageBreakAfter;
		private bool _keepTogether;
		public string GroupName
		{
			get
			{
				return _groupName;
			}
			set
			{
				if ( _groupName != value ) 
				{
					DataObjectImpl.ValidateStringValue( value, "GroupName" );
					DataObjectImpl.SetValue<string>( this, GroupNameProperty, value, null, ref _groupName );
				}
			}
		}

		public bool InsertPageBreakBefore
		{
			get
			{
				return _insertPageBreakBefore;
			}
			set
			{
				if ( _insertPageBreakBefore != value ) 
				{
					DataObjectImpl.SetValue<bool>( this, InsertPageBreakBeforeProperty, value, null, ref _insertPageBreakBefore );
				}
			}
		}

		public bool InsertPageBreakAfter
		{
			get
			{
				return _insertPageBreakAfter;
			}
			set
			{
				if ( _insertPageBreakAfter != value ) 
				{
					DataObjectImpl.SetValue<bool>( this, InsertPageBreakAfterProperty, value, null, ref _insertPageBreakAfter );
				}
			}
		}

		public bool KeepTogether
		{
			get
			{
				return _keepTogether;
			}
			set
			{
				if ( _keepTogether != value ) 
				{
					DataObjectImpl.SetValue<bool>( this, KeepTogetherProperty, value, null, ref _keepTogether );
				}
			}
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "GroupSection", DataTypeKind.Class, typeof( GroupSection ), typeof( ReportSection ), null, ( t ) => { return new GroupSection(); }, LoadTypeMembers, null );
		public static readonly DataProperty GroupNameProperty = DataProperty.Create( DataTypeInstance, "GroupName", typeof(string), string.Empty );
		public static readonly DataProperty InsertPageBreakBeforeProperty = DataProperty.Create( DataTypeInstance, "InsertPageBreakBefore", typeof(bool), false );
		public static readonly DataProperty InsertPageBreakAfterProperty = DataProperty.Create( DataTypeInstance, "InsertPageBreakAfter", typeof(bool), false );
		public static readonly DataProperty KeepTogetherProperty = DataProperty.Create( DataTypeInstance, "KeepTogether", typeof(bool), true );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupFooterSection : GroupSection
	{
		public GroupFooterSection( ) : base( )
		{
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "GroupFooterSection", DataTypeKind.Class, typeof( GroupFooterSection ), typeof( GroupSection ), null, ( t ) => { return new GroupFooterSection(); }, null, null );
	}

}

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class GroupHeaderColumn : TabularColumn
	{
		public GroupHeaderColumn( ) : base( )
		{
		}
		
		private static void LoadTypeMembers( Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection< Infragistics.Models.Data.DataMember > collection )
		{
			collection.Capacity = 1;
			collection.Add( RepeatInNewPageProperty );
		}

		public override Infragistics.Models.Data.DataType GetDataType( )
		{
			return DataTypeInstance;
		}

		protected override void WriteValues( IDataPropertyWriter writer ) 
		{
			writer.WriteBool( RepeatInNewPageProperty, _repeatInNewPage );
			base.WriteValues( writer );
		}

		protected override object GetValue( Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 15: if ( prop == RepeatInNewPageProperty ) { return this.RepeatInNewPage;} ; break;
			}
			return base.GetValue( prop, createDefaultInstance );
		}

		protected override void SetValue( Infragistics.Models.Data.DataProperty prop, object value )
		{
			switch ( ( (DataMember)prop ).Name.Length ) 
			{
				case 15: if ( prop == RepeatInNewPageProperty ) { this.RepeatInNewPage = (bool)value; return;} ; break;
			}

			base.SetValue( prop, value );
		}

		private bool _repeatInNewPage;
		public bool RepeatInNewPage
		{
			get
			{
				return _repeatInNewPage;
			}
			set
			{
				if ( _repeatInNewPage != value ) 
				{
					DataObjectImpl.SetValue<bool>( this, RepeatInNewPageProperty, value, null, ref _repeatInNewPage );
				}
			}
		}

		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new DataType( "Infragistics.Reports", "GroupHeaderColumn", DataTypeKind.Class, typeof( GroupHeaderColumn ), typeof( TabularColumn ), null, ( t ) => { return new GroupHeaderColumn(); }, LoadTypeMembers, null );
		public static readonly DataProperty RepeatInNewPageProperty = DataProperty.Create( DataTypeInstance, "RepeatInNewPage", typeof(bool), false );
	}

}

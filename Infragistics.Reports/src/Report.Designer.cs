#pragma warning disable 169, 219, 414

using System;
using System.Linq;
using System.Windows;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Bindings;
using Infragistics.Models.Data.Bindings.Evaluation;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal class Report : ReportItem, IDataRegion, ILocalizableItem 
{
	#region Member Variables

	private DataCollection<DataSource> _dataSources;
	private PageSettings _pageSettings;
	private DesignTimeSettings _designTimeSettings;
	private Language _language;
	private CalendarType _calendar;
	private DataPropertyReadWriteExpression<Report, Margin> _margin;
	private string _dataSourceName;
	private DataCollection<Group> _groups;
	private DataCollection<Filter> _filters;
	private DataCollection<SortExpression> _sortExpressions;
	private DataCollection<Section> _sections;
	private string _noRowsMessage;
	private DataCollection<EmbeddedImage> _embeddedImages;
	private DataCollection<Parameter> _parameters;
	private string _version;
    #endregion // Member Variables

	#region Partial Properties
	/// <summary>
	/// Gets/sets whether this is an invoice report/label report.
	/// </summary>
	public bool InvoiceMode 
	{ 
		get; 
		set; 
	}
	#endregion // Partial Properties

	#region Special Properties
	
	/// <summary>
	/// Returns this instance as a ReportItem.
	/// </summary>
	public ReportItem ReportItem 
	{ 
		get { return this; } 
		set { throw new NotSupportedException(); }
	}
	
	#endregion //Special Properties

	#region Methods

	/// <summary>
	/// Validates if page header, detail, and page footer size are compatible.
	/// detail section size must not be negative.
	/// </summary>
	/// <returns>True if detail section size is valid (greater than 0), False otherwise.</returns>
	public bool ValidateSectionsSize() 
	{
		PageHeaderSection pageHeader = ( from section in this.Sections where section is PageHeaderSection select section as PageHeaderSection).FirstOrDefault();
		PageFooterSection pageFooter = ( from section in this.Sections where section is PageFooterSection select section as PageFooterSection).FirstOrDefault();
		double headerHeight = (pageHeader != null && pageHeader.Visible) ? pageHeader.Height.InPixels : 0;
		double footerHeight = (pageFooter != null && pageFooter.Visible) ? pageFooter.Height.InPixels : 0;
		double pageHeight = (PageSettings != null) 
			? PageSettings.OrientedHeight.InPixels - PageSettings.Margin.Top.InPixels - PageSettings.Margin.Bottom.InPixels
			: 0;
		double detailHeight = pageHeight - headerHeight - footerHeight;

		return detailHeight > 0;
	}
	/// <summary>
	/// Gets datasource from its name
	/// </summary>
	public DataSource GetReportDataSource(string dataSourceName)
	{
		return this.DataSources.Find(x => x.Name == dataSourceName);
	}

	/// <summary>
	/// Gets an embedded image for given key
	/// </summary>
	/// <param name="imageKey">Key for the required image</param>
	public EmbeddedImage GetEmbeddedImage(string imageKey)
	{
		return this.EmbeddedImages.FirstOrDefault(x => x.Name == imageKey);
	}

	#region Fixed paper size
	/// <summary>
	/// Verifies if report is fixed size paper size mode and in that case enforces paper page size
	/// according to fixed paper size and report's parameters as paper landscape or portrait mode
	/// </summary>
	public void UpdateFixedPaperSize(Measure previousWidth, Measure previousHeight, bool previousLandscape)
	{
		if (this.DesignTimeSettings != null  && this.DesignTimeSettings.FixedPaper)
		{
			if (this.PageSettings.Landscape)
			{
				this.DesignTimeSettings.DesignSurfaceHeight = this.PageSettings.PaperSize.Width;
				this.DesignTimeSettings.DesignSurfaceWidth = this.PageSettings.PaperSize.Height;
			}
			else
			{
				this.DesignTimeSettings.DesignSurfaceHeight = this.PageSettings.PaperSize.Height;
				this.DesignTimeSettings.DesignSurfaceWidth = this.PageSettings.PaperSize.Width;
			}
			double previousSurfaceHeight = previousLandscape == true ? previousWidth.InPixels : previousHeight.InPixels;
			double currentSurfaceHeight = DesignTimeSettings.DesignSurfaceHeight.InPixels;
			double currentSurfaceWidth = DesignTimeSettings.DesignSurfaceWidth.InPixels;
			foreach (var section in Sections)
			{
				section.Height = new Measure(currentSurfaceHeight * section.Height.InPixels/previousSurfaceHeight, Unit.Pixels);
				section.Width = new Measure(currentSurfaceWidth, Unit.Pixels);
			}
		}
	}

	#endregion // Fixed Paper Size
	#endregion // Methods

    #region Constructor
	public Report() 
		: base()
    {
        Initialize();
    }

    #endregion // Constructor

	#region Type Info

	/// <summary>
	/// The type object instance representing the data type for this class.
	/// </summary>
    new public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Report", DataTypeKind.User, typeof(Report), typeof(ReportItem), null,
	 t =>
	 {
		 return new Report();
	 },
     LoadTypeMembers,
     null);

    #endregion // Type Info

    #region Member registration

	private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
	{
		collection.Capacity = 15;

		collection.Add(DataSourcesProperty);
		collection.Add(PageSettingsProperty);
		collection.Add(DesignTimeSettingsProperty);
		collection.Add(LanguageProperty);
		collection.Add(CalendarProperty);
		collection.Add(MarginProperty);
		collection.Add(DataSourceNameProperty);
		collection.Add(GroupsProperty);
		collection.Add(FiltersProperty);
		collection.Add(SortExpressionsProperty);
		collection.Add(SectionsProperty);
		collection.Add(NoRowsMessageProperty);
		collection.Add(EmbeddedImagesProperty);
		collection.Add(ParametersProperty);
		collection.Add(VersionProperty);
	}

	public static readonly DataProperty DataSourcesProperty = DataProperty.Create(DataTypeInstance, "DataSources", typeof(DataCollection<DataSource>), null, DataPropertyFlags.None);
	public static readonly DataProperty PageSettingsProperty = DataProperty.Create(DataTypeInstance, "PageSettings", typeof(PageSettings), null, DataPropertyFlags.None);
	public static readonly DataProperty DesignTimeSettingsProperty = DataProperty.Create(DataTypeInstance, "DesignTimeSettings", typeof(DesignTimeSettings), null, DataPropertyFlags.None);
	public static readonly DataProperty LanguageProperty = DataProperty.Create(DataTypeInstance, "Language", LanguageDataType.Instance, default(Language), DataPropertyFlags.None);
	public static readonly DataProperty CalendarProperty = DataProperty.Create(DataTypeInstance, "Calendar", CalendarTypeDataType.Instance, default(CalendarType), DataPropertyFlags.None);
	public static readonly DataProperty MarginProperty = DataProperty.Create(DataTypeInstance, "Margin", typeof(Margin), null, DataPropertyFlags.RequiredForSerialization | DataPropertyFlags.NotCached | DataPropertyFlags.ReadOnly );
	public static readonly DataProperty DataSourceNameProperty = DataProperty.Create(DataTypeInstance, "DataSourceName", typeof(String), string.Empty, DataPropertyFlags.None);
	public static readonly DataProperty GroupsProperty = DataProperty.Create(DataTypeInstance, "Groups", typeof(DataCollection<Group>), null, DataPropertyFlags.None);
	public static readonly DataProperty FiltersProperty = DataProperty.Create(DataTypeInstance, "Filters", typeof(DataCollection<Filter>), null, DataPropertyFlags.None);
	public static readonly DataProperty SortExpressionsProperty = DataProperty.Create(DataTypeInstance, "SortExpressions", typeof(DataCollection<SortExpression>), null, DataPropertyFlags.None);
	public static readonly DataProperty SectionsProperty = DataProperty.Create(DataTypeInstance, "Sections", typeof(DataCollection<Section>), null, DataPropertyFlags.None);
	public static readonly DataProperty NoRowsMessageProperty = DataProperty.Create(DataTypeInstance, "NoRowsMessage", typeof(String), string.Empty, DataPropertyFlags.None);
	public static readonly DataProperty EmbeddedImagesProperty = DataProperty.Create(DataTypeInstance, "EmbeddedImages", typeof(DataCollection<EmbeddedImage>), null, DataPropertyFlags.None);
	public static readonly DataProperty ParametersProperty = DataProperty.Create(DataTypeInstance, "Parameters", typeof(DataCollection<Parameter>), null, DataPropertyFlags.None);
	public static readonly DataProperty VersionProperty = DataProperty.Create(DataTypeInstance, "Version", typeof(String), string.Empty, DataPropertyFlags.None);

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
		if (null != _dataSources)
			writer.WriteDataObject(DataSourcesProperty, _dataSources);
		writer.WriteDataObject(PageSettingsProperty, _pageSettings);
		writer.WriteDataObject(DesignTimeSettingsProperty, _designTimeSettings);
		writer.WriteObject(LanguageProperty, _language);
		writer.WriteEnum(CalendarProperty, (int)_calendar, CalendarTypeDataType.Instance.Flags);
		writer.WriteString(DataSourceNameProperty, _dataSourceName);
		if (null != _groups)
			writer.WriteDataObject(GroupsProperty, _groups);
		if (null != _filters)
			writer.WriteDataObject(FiltersProperty, _filters);
		if (null != _sortExpressions)
			writer.WriteDataObject(SortExpressionsProperty, _sortExpressions);
		if (null != _sections)
			writer.WriteDataObject(SectionsProperty, _sections);
		writer.WriteString(NoRowsMessageProperty, _noRowsMessage);
		if (null != _embeddedImages)
			writer.WriteDataObject(EmbeddedImagesProperty, _embeddedImages);
		if (null != _parameters)
			writer.WriteDataObject(ParametersProperty, _parameters);
		writer.WriteString(VersionProperty, _version);
		base.WriteValues(writer);
    }
	#endregion // Serialization

    #region GetValue/SetValue

    protected override object GetValue(DataProperty prop, bool createDefaultInstance)
    {
        switch (prop.Name.Length)
        {
			case 6:
				if ((System.Object)prop == (System.Object)MarginProperty)
					return this.Margin;
				if ((System.Object)prop == (System.Object)GroupsProperty)
					return this.Groups;
				break;
			case 7:
				if ((System.Object)prop == (System.Object)FiltersProperty)
					return this.Filters;
				if ((System.Object)prop == (System.Object)VersionProperty)
					return this.Version;
				break;
			case 8:
				if ((System.Object)prop == (System.Object)LanguageProperty)
					return this.Language;
				if ((System.Object)prop == (System.Object)CalendarProperty)
					return this.Calendar;
				if ((System.Object)prop == (System.Object)SectionsProperty)
					return this.Sections;
				break;
			case 10:
				if ((System.Object)prop == (System.Object)ParametersProperty)
					return this.Parameters;
				break;
			case 11:
				if ((System.Object)prop == (System.Object)DataSourcesProperty)
					return this.DataSources;
				break;
			case 12:
				if ((System.Object)prop == (System.Object)PageSettingsProperty)
					return this.PageSettings;
				break;
			case 13:
				if ((System.Object)prop == (System.Object)NoRowsMessageProperty)
					return this.NoRowsMessage;
				break;
			case 14:
				if ((System.Object)prop == (System.Object)DataSourceNameProperty)
					return this.DataSourceName;
				if ((System.Object)prop == (System.Object)EmbeddedImagesProperty)
					return this.EmbeddedImages;
				break;
			case 15:
				if ((System.Object)prop == (System.Object)SortExpressionsProperty)
					return this.SortExpressions;
				break;
			case 18:
				if ((System.Object)prop == (System.Object)DesignTimeSettingsProperty)
					return this.DesignTimeSettings;
				break;
        }
		return base.GetValue(prop, createDefaultInstance);
    }
    protected override void SetValue(DataProperty prop, object value)
    {
        switch (prop.Name.Length)
        {
			case 6:
				if ((System.Object)prop == (System.Object)MarginProperty)
				{
					this.Margin = (Margin)value;
					return;
				}
				if ((System.Object)prop == (System.Object)GroupsProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Groups");
				}
				break;
			case 7:
				if ((System.Object)prop == (System.Object)FiltersProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Filters");
				}
				if ((System.Object)prop == (System.Object)VersionProperty)
				{
					this.Version = (string)value;
					return;
				}
				break;
			case 8:
				if ((System.Object)prop == (System.Object)LanguageProperty)
				{
					this.Language = (Language)value;
					return;
				}
				if ((System.Object)prop == (System.Object)CalendarProperty)
				{
					this.Calendar = (CalendarType)value;
					return;
				}
				if ((System.Object)prop == (System.Object)SectionsProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Sections");
				}
				break;
			case 10:
				if ((System.Object)prop == (System.Object)ParametersProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Parameters");
				}
				break;
			case 11:
				if ((System.Object)prop == (System.Object)DataSourcesProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("DataSources");
				}
				break;
			case 12:
				if ((System.Object)prop == (System.Object)PageSettingsProperty)
				{
					this.PageSettings = (PageSettings)value;
					return;
				}
				break;
			case 13:
				if ((System.Object)prop == (System.Object)NoRowsMessageProperty)
				{
					this.NoRowsMessage = (string)value;
					return;
				}
				break;
			case 14:
				if ((System.Object)prop == (System.Object)DataSourceNameProperty)
				{
					this.DataSourceName = (string)value;
					return;
				}
				if ((System.Object)prop == (System.Object)EmbeddedImagesProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("EmbeddedImages");
				}
				break;
			case 15:
				if ((System.Object)prop == (System.Object)SortExpressionsProperty)
				{
					Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("SortExpressions");
				}
				break;
			case 18:
				if ((System.Object)prop == (System.Object)DesignTimeSettingsProperty)
				{
					this.DesignTimeSettings = (DesignTimeSettings)value;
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
		this._margin = new DataPropertyReadWriteExpression<Report, Margin>(this, Report.MarginProperty, 
		(o, e) => e.Validate(o != null && e.RegisterDependency(o, "PageSettings").PageSettings != null, o,(o2,e2) => e2.RegisterDependency(o2.PageSettings, "Margin").Margin ), 
		(o, v) => o.PageSettings.Margin = v );
		this.DataSourceName = string.Empty;
		this.NoRowsMessage = string.Empty;
		this.Version = string.Empty;
    }

    #endregion // Initialize

	#region Member Implementations

	#region DataSources

	public DataCollection<DataSource> DataSources
	{
		get
		{
			if (null == _dataSources)
			{
				_dataSources = new DataCollection<DataSource>(this, DataSourcesProperty);
				DataObjectImpl.NotifyCollectionCreated(this, DataSourcesProperty, _dataSources);
			}
			return _dataSources;
		}
	}
	#endregion // DataSources

	#region PageSettings

	public PageSettings PageSettings
	{
		get
		{
			return this._pageSettings;
		}
		set
		{
			if (!object.ReferenceEquals(this._pageSettings, value))
			{
				DataObjectImpl.SetDataObjectValue<PageSettings>(this, PageSettingsProperty, value, null, ref _pageSettings);
			}
		}
	}
	#endregion // PageSettings

	#region DesignTimeSettings
	public DesignTimeSettings DesignTimeSettings
	{
		get
		{
			return this._designTimeSettings;
		}
		set
		{
			if (!object.ReferenceEquals(this._designTimeSettings, value))
			{
				DataObjectImpl.SetDataObjectValue<DesignTimeSettings>(this, DesignTimeSettingsProperty, value, null, ref _designTimeSettings);
			}
		}
	}
	#endregion // DesignTimeSettings

	#region Language

	public Language Language
	{
		get
		{
			return this._language;
		}
		set
		{
			if (this._language != value)
			{
				DataObjectImpl.SetValue<Language>(this, LanguageProperty, value, null, ref _language);
			}
		}
	}
	#endregion // Language


	#region Calendar

	public CalendarType Calendar
	{
		get
		{
			return this._calendar;
		}
		set
		{
			if (this._calendar != value)
			{
				DataObjectImpl.SetValue<CalendarType>(this, CalendarProperty, value, null, ref _calendar);
			}
		}
	}
	#endregion // Calendar

	#region Margin

	[ModelPropertyValidator(typeof(MarginHeightValidator))]
	[ModelPropertyValidator(typeof(NotNegativeMarginValidator))]
	[ModelPropertyValidator(typeof(MarginWidthValidator))]
	public Margin Margin
	{
		get
		{
			return ((DataPropertyExpression<Report, Margin>)this._margin).Evaluate();
		}
		set
		{
			this._margin.SetValue(value);
		}
	}
	#endregion // Margin

	#region DataSourceName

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
				DataObjectImpl.ValidateStringValue(value, "DataSourceName");
				DataObjectImpl.SetValue<string>(this, DataSourceNameProperty, value, null, ref _dataSourceName);
			}
		}
	}
	#endregion // DataSourceName


	#region Groups

	public DataCollection<Group> Groups
	{
		get
		{
			if (null == _groups)
			{
				_groups = new DataCollection<Group>(this, GroupsProperty);
				DataObjectImpl.NotifyCollectionCreated(this, GroupsProperty, _groups);
			}
			return _groups;
		}
	}
	#endregion // Groups

	#region Filters

	public DataCollection<Filter> Filters
	{
		get
		{
			if (null == _filters)
			{
				_filters = new DataCollection<Filter>(this, FiltersProperty);
				DataObjectImpl.NotifyCollectionCreated(this, FiltersProperty, _filters);
			}
			return _filters;
		}
	}
	#endregion // Filters

	#region SortExpressions

	public DataCollection<SortExpression> SortExpressions
	{
		get
		{
			if (null == _sortExpressions)
			{
				_sortExpressions = new DataCollection<SortExpression>(this, SortExpressionsProperty);
				DataObjectImpl.NotifyCollectionCreated(this, SortExpressionsProperty, _sortExpressions);
			}
			return _sortExpressions;
		}
	}
	#endregion // SortExpressions

	#region Sections

	public DataCollection<Section> Sections
	{
		get
		{
			if (null == _sections)
			{
				_sections = new DataCollection<Section>(this, SectionsProperty);
				DataObjectImpl.NotifyCollectionCreated(this, SectionsProperty, _sections);
			}
			return _sections;
		}
	}
	#endregion // Sections

	#region NoRowsMessage

	public string NoRowsMessage
	{
		get
		{
			return this._noRowsMessage;
		}
		set
		{
			if (this._noRowsMessage != value)
			{
				DataObjectImpl.ValidateStringValue(value, "NoRowsMessage");
				DataObjectImpl.SetValue<string>(this, NoRowsMessageProperty, value, null, ref _noRowsMessage);
			}
		}
	}
	#endregion // NoRowsMessage

	#region EmbeddedImages

	public DataCollection<EmbeddedImage> EmbeddedImages
	{
		get
		{
			if (null == _embeddedImages)
			{
				_embeddedImages = new DataCollection<EmbeddedImage>(this, EmbeddedImagesProperty);
				DataObjectImpl.NotifyCollectionCreated(this, EmbeddedImagesProperty, _embeddedImages);
			}
			return _embeddedImages;
		}
	}
	#endregion // EmbeddedImages

	#region Parameters

	public DataCollection<Parameter> Parameters
	{
		get
		{
			if (null == _parameters)
			{
				_parameters = new DataCollection<Parameter>(this, ParametersProperty);
				DataObjectImpl.NotifyCollectionCreated(this, ParametersProperty, _parameters);
			}
			return _parameters;
		}
	}
	#endregion // Parameters

	#region Version

	public string Version
	{
		get
		{
			return this._version;
		}
		set
		{
			if (this._version != value)
			{
				DataObjectImpl.ValidateStringValue(value, "Version");
				DataObjectImpl.SetValue<string>(this, VersionProperty, value, null, ref _version);
			}
		}
	}
	#endregion // Version


	#endregion // Member Implementations

}
}
#pragma warning restore 169, 219, 414

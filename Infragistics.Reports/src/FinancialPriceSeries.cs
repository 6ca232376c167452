using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    #region Expression Classes

    /// <summary>
    /// Describes how a <see cref="FinancialPriceSeries"/> displays chart objects.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class FinancialPriceSeriesDisplayTypeDataType
    {
        public static readonly DataEnumType Instance = new DataEnumType(
            "Infragistics.Reports",
            "FinancialPriceSeriesDisplayType",
            typeof(FinancialPriceSeriesDisplayType),
            (DataType t) => FinancialPriceSeriesDisplayType.Candlestick,
            false);

        static FinancialPriceSeriesDisplayTypeDataType()
        {
            Instance.Values.Capacity = 2;

            Instance.Values.Add(new DataEnumValue("Candlestick", 0));
            Instance.Values.Add(new DataEnumValue("OHLC", 1));
        }
    }

    #endregion

    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class FinancialPriceSeries : Series
    {
        #region Data Members

        public static readonly DataType DataTypeInstance = new DataType(
            "Infragistics.Reports",
            "FinancialPriceSeries",
            DataTypeKind.Object,
            typeof(FinancialPriceSeries),
            typeof(Series),
            null,
            (DataType t) => new FinancialPriceSeries(),
            LoadTypeMembers,
            null);

        public static readonly DataProperty OutlineProperty = DataProperty.Create(
            DataTypeInstance,
            "Outline",
            ColorDataType.Instance,
            Series.DefaultOutlineColor);

        public static readonly DataProperty OutlineThicknessProperty = DataProperty.Create(
            DataTypeInstance,
            "OutlineThickness",
            MeasureDataType.Instance,
            Series.DefaultThickness);

        public static readonly DataProperty NegativeBrushProperty = DataProperty.Create(
            DataTypeInstance,
            "NegativeBrush",
            ColorDataType.Instance,
            Series.DefaultNegativeColor);

        public static readonly DataProperty DisplayProperty = DataProperty.Create(
            DataTypeInstance,
            "Display",
            FinancialPriceSeriesDisplayTypeDataType.Instance,
            FinancialPriceSeriesDisplayType.Candlestick);

        public static readonly DataProperty CloseMemberPathProperty = DataProperty.Create(
            DataTypeInstance,
            "CloseMemberPath",
            typeof(string),
            string.Empty);

        public static readonly DataProperty HighMemberPathProperty = DataProperty.Create(
            DataTypeInstance,
            "HighMemberPath",
            typeof(string),
            string.Empty);

        public static readonly DataProperty LowMemberPathProperty = DataProperty.Create(
            DataTypeInstance,
            "LowMemberPath",
            typeof(string),
            string.Empty);

        /// <summary>
        /// Identifies the <see cref="OpenMemberPath"/> property.
        /// </summary>
        public static readonly DataProperty OpenMemberPathProperty = DataProperty.Create(
            DataTypeInstance,
            "OpenMemberPath",
            typeof(string),
            string.Empty);

        #endregion // Data Members

        #region Private Members

        private Color _outline;
        private Measure _outlineThickness;
        private Color _negativeBrush;
        private FinancialPriceSeriesDisplayType _display;
        private string _closeMemberPath;
        private string _highMemberPath;
        private string _lowMemberPath;
        private string _openMemberPath;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="FinancialPriceSeries"/>.
        /// </summary>
        public FinancialPriceSeries()
        {
            this.Initialize();
        }

        #endregion // Constructor

        #region Base Class Overrides

        #region LoadTypeMembers

        private static void LoadTypeMembers(
            DataType type,
            DataCollection<DataMember> collection)
        {
            collection.Capacity = 8;

            collection.Add(OutlineProperty);
            collection.Add(OutlineThicknessProperty);
            collection.Add(NegativeBrushProperty);
            collection.Add(DisplayProperty);
            collection.Add(CloseMemberPathProperty);
            collection.Add(HighMemberPathProperty);
            collection.Add(LowMemberPathProperty);
            collection.Add(OpenMemberPathProperty);
        }

        #endregion // LoadTypeMembers

        #region GetDataType

        /// <summary>
        /// Gets the <see cref="DataType"/> that describes this object.
        /// </summary>
        /// <returns>The <see cref="DataType"/> that describes this object.</returns>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        #endregion // GetDataType

        #region WriteValues

        /// <summary>
        /// Writes out member values.
        /// </summary>
        /// <param name="writer">The tree writer to which to write the object.</param>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteObject(OutlineProperty, _outline);
            writer.WriteObject(OutlineThicknessProperty, _outlineThickness);
            writer.WriteObject(NegativeBrushProperty, _negativeBrush);
            writer.WriteEnum(DisplayProperty, (int)_display, FinancialPriceSeriesDisplayTypeDataType.Instance.Flags);
            writer.WriteString(CloseMemberPathProperty, _closeMemberPath);
            writer.WriteString(HighMemberPathProperty, _highMemberPath);
            writer.WriteString(LowMemberPathProperty, _lowMemberPath);
            writer.WriteString(OpenMemberPathProperty, _openMemberPath);

            base.WriteValues(writer);
        }

        #endregion // WriteValues

        #region GetValue

        /// <summary>
        /// Retrieves the value of a data property for this model object.
        /// </summary>
        /// <param name="prop">The <see cref="DataProperty"/> to evaluate.</param>
        /// <param name="createDefaultInstance">Whether or not to create an instance of the value if it doesn't exist.</param>
        /// <returns>The value of the data property.</returns>
        protected override object GetValue(
            DataProperty prop,
            bool createDefaultInstance)
        {
            switch (prop.Name.Length)
            {
                case 7:
                    if (prop == OutlineProperty)
                        return this.Outline;
                    if (prop == DisplayProperty)
                        return this.Display;
                    break;
                case 13:
                    if (prop == NegativeBrushProperty)
                        return this.NegativeBrush;
                    if (prop == LowMemberPathProperty)
                        return this.LowMemberPath;
                    break;
                case 14:
                    if (prop == HighMemberPathProperty)
                        return this.HighMemberPath;
                    if (prop == OpenMemberPathProperty)
                        return this.OpenMemberPath;
                    break;
                case 15:
                    if (prop == CloseMemberPathProperty)
                        return this.CloseMemberPath;
                    break;
                case 16:
                    if (prop == OutlineThicknessProperty)
                        return this.OutlineThickness;
                    break;
            }

            return base.GetValue(
                prop,
                createDefaultInstance);
        }

        #endregion // GetValue

        #region SetValue

        /// <summary>
        /// Assigns the value of a data property.
        /// </summary>
        /// <param name="prop">A <see cref="DataProperty"/> that identifies the property to assign.</param>
        /// <param name="value">The value to assign.</param>
        protected override void SetValue(
            DataProperty prop,
            object value)
        {
            switch (prop.Name.Length)
            {
                case 7:
                    if (prop == OutlineProperty)
                    {
                        this.Outline = (Color)value;
                        return;
                    }
                    if (prop == DisplayProperty)
                    {
                        this.Display = (FinancialPriceSeriesDisplayType)value;
                        return;
                    }
                    break;
                case 13:
                    if (prop == NegativeBrushProperty)
                    {
                        this.NegativeBrush = (Color)value;
                        return;
                    }
                    if (prop == LowMemberPathProperty)
                    {
                        this.LowMemberPath = (string)value;
                        return;
                    }
                    break;
                case 14:
                    if (prop == HighMemberPathProperty)
                    {
                        this.HighMemberPath = (string)value;
                        return;
                    }
                    if (prop == OpenMemberPathProperty)
                    {
                        this.OpenMemberPath = (string)value;
                        return;
                    }
                    break;
                case 15:
                    if (prop == CloseMemberPathProperty)
                    {
                        this.CloseMemberPath = (string)value;
                        return;
                    }
                    break;
                case 16:
                    if (prop == OutlineThicknessProperty)
                    {
                        this.OutlineThickness = (Measure)value;
                        return;
                    }
                    break;
            }

            base.SetValue(
                prop,
                value);
        }

        #endregion // SetValue

        #endregion // Base Class Overrides

        #region Initialization

        private void Initialize()
        {
            this.Outline = Series.DefaultOutlineColor;

            this.OutlineThickness = Series.DefaultThickness;

            this.NegativeBrush = Series.DefaultNegativeColor;

            this.Display = FinancialPriceSeriesDisplayType.Candlestick;

            this.CloseMemberPath = string.Empty;

            this.HighMemberPath = string.Empty;

            this.LowMemberPath = string.Empty;

            this.OpenMemberPath = string.Empty;
        }

        #endregion // Initialization

        #region Properties

        #region Outline

        /// <summary>
        /// Gets/sets the outline color.
        /// </summary>
        [ModelPropertyValidator(typeof(ColorValidator))]
        public Color Outline
        {
            get { return _outline; }
            set
            {
                if (_outline != value)
                {
                    DataObjectImpl.SetValue<Color>(this, OutlineProperty, value, null, ref _outline);
                }
            }
        }
		
		#endregion // Outline

        #region OutlineThickness

        /// <summary>
        /// Gets/sets the outline thickness.
        /// </summary>
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        public Measure OutlineThickness
        {
            get { return _outlineThickness; }
            set
            {
                if (_outlineThickness != value)
                {
                    DataObjectImpl.SetValue<Measure>(this, OutlineThicknessProperty, value, null, ref _outlineThickness);
                }
            }
        }
		
		#endregion // OutlineThickness

		#region NegativeBrush

        /// <summary>
        /// Gets/sets the brush to use when the low value is lower than the open value.
        /// </summary>
        [ModelPropertyValidator(typeof(ColorValidator))]
        public Color NegativeBrush
        {
            get { return _negativeBrush; }
            set
            {
                if (_negativeBrush != value)
                {
                    DataObjectImpl.SetValue<Color>(this, NegativeBrushProperty, value, null, ref _negativeBrush);
                }
            }
        }

        #endregion // NegativeBrush

		#region Display

        /// <summary>
        /// Gets/sets how to display the open close chart object.
        /// </summary>
        public FinancialPriceSeriesDisplayType Display
        {
            get { return _display; }
            set
            {
                if (_display != value)
                {
                    DataObjectImpl.SetValue<FinancialPriceSeriesDisplayType>(this, DisplayProperty, value, null, ref _display);
                }
            }
        }

        #endregion // Display

		#region CloseMemberPath

        /// <summary>
        /// Gets/sets the source of the close value.
        /// </summary>
        public string CloseMemberPath
        {
            get { return _closeMemberPath; }
            set
            {
                if (_closeMemberPath != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "CloseMemberPath");
                    DataObjectImpl.SetValue<string>(this, CloseMemberPathProperty, value, null, ref _closeMemberPath);
                }
            }
        }

        #endregion // CloseMemberPath

		#region HighMemberPath

        /// <summary>
        /// Gets/sets the source of the high value.
        /// </summary>
        public string HighMemberPath
        {
            get { return _highMemberPath; }
            set
            {
                if (_highMemberPath != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "HighMemberPath");
                    DataObjectImpl.SetValue<string>(this, HighMemberPathProperty, value, null, ref _highMemberPath);
                }
            }
        }

        #endregion // HighMemberPath

		#region LowMemberPath

        /// <summary>
        /// Gets/sets the source of the low value.
        /// </summary>
        public string LowMemberPath
        {
            get { return _lowMemberPath; }
            set
            {
                if (_lowMemberPath != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "LowMemberPath");
                    DataObjectImpl.SetValue<string>(this, LowMemberPathProperty, value, null, ref _lowMemberPath);
                }
            }
        }

        #endregion // LowMemberPath

		#region OpenMemberPath

        /// <summary>
        /// Gets/sets the source of the open value.
        /// </summary>
        public string OpenMemberPath
        {
            get { return _openMemberPath; }
            set
            {
                if (_openMemberPath != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "OpenMemberPath");
                    DataObjectImpl.SetValue<string>(this, OpenMemberPathProperty, value, null, ref _openMemberPath);
                }
            }
        }

        #endregion // OpenMemberPath

        #endregion // Properties
    }
}

using System;
using System.CodeDom.Compiler;
using System.Globalization;
using Infragistics.Models.Data;
using DataObject = Infragistics.Models.Data.DataObject;
using Infragistics.Models.Presentation;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;
using System.IO.IsolatedStorage;
using Infragistics.Models.Data.Serialization;
using System.ComponentModel;
using System.Windows.Ink;

namespace Infragistics.Reports
{
	#region Class AxisLabelSettings

	/// <summary>
	/// Represents axes label settings.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal class AxisLabelSettings : DataObject
	{
		#region Static

		/// <summary>
		/// The default foreground Color.
		/// </summary>
		public static readonly Color DefaultForeground = new Color("Black");

		/// <summary>
		/// The Extent of label.
		/// </summary>
		public static readonly Measure DefaultExtent = new Measure(25d, Unit.Pixels);

		/// <summary>
		/// The Font size of label.
		/// </summary>
		public static readonly Measure DefaultFontSize = new Measure(double.Parse(SR.LabelDefaultFontSize, CultureInfo.InvariantCulture) , Unit.Points);
		#endregion

		#region DataType

		/// <summary>
		/// Type instance of <see cref="AxisLabelSettings"/>.
		/// </summary>
		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "AxisLabelSettings", DataTypeKind.Structure, typeof(AxisLabelSettings), typeof(DataObject), null, t => new AxisLabelSettings(), LoadTypeMembers);

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 15;
			collection.Add(AngleProperty);
			collection.Add(ExtentProperty);
			collection.Add(FontFamilyProperty);
			collection.Add(FontSizeProperty);
			collection.Add(FontStyleProperty);
			collection.Add(FontWeightProperty);
			collection.Add(ForegroundProperty);
			collection.Add(HorizontalTextAlignmentProperty);
			collection.Add(LocationProperty);
			collection.Add(OpacityProperty);
			collection.Add(OpacityMaskProperty);
			collection.Add(PaddingProperty);
			collection.Add(TextDecorationProperty);
			collection.Add(VerticalTextAlignmentProperty);
			collection.Add(VisibleProperty);

        }

		/// <inheritdoc/>
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		/// <inheritdoc/>
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteDouble(AngleProperty, _angle);
			writer.WriteObject(ExtentProperty, _extent);
			writer.WriteString(FontFamilyProperty, _fontFamily);
			writer.WriteObject(FontSizeProperty, _fontSize);
			writer.WriteEnum(FontStyleProperty, (int)_fontStyle, FontStyleDataType.Instance.Flags);
			writer.WriteEnum(FontWeightProperty, (int)_fontWeight, FontWeightDataType.Instance.Flags);
			writer.WriteObject(ForegroundProperty, _foreground);
			writer.WriteEnum(HorizontalTextAlignmentProperty, (int)_horizontalTextAlignment, TextAlignDataType.Instance.Flags);
			writer.WriteEnum(LocationProperty, (int)_location, AxisLabelsLocationDataType.Instance.Flags);
			writer.WriteDouble(OpacityProperty, _opacity);
			writer.WriteObject(OpacityMaskProperty, _opacityMask);
			writer.WriteObject(PaddingProperty, _padding);
			writer.WriteEnum(TextDecorationProperty, (int)_textDecoration, TextDecorationDataType.Instance.Flags);
			writer.WriteEnum(VerticalTextAlignmentProperty, (int)_verticalTextAlignment, VerticalAlignDataType.Instance.Flags);
			writer.WriteBool(VisibleProperty, _visible);
			base.WriteValues(writer);
		}

		/// <inheritdoc/>
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 5:
					if (prop == AngleProperty)
					{
						return Angle;
					}
					break;
				case 6:
					if (prop == ExtentProperty)
					{
						return Extent;
					}
					break;
				case 7:
					if (prop == OpacityProperty)
					{
						return Opacity;
					}
					if (prop == PaddingProperty)
					{
						return Padding;
					}
					if (prop == VisibleProperty)
					{
						return Visible;
					}
					break;
				case 8:
					if (prop == FontSizeProperty)
					{
						return FontSize;
					}
					if (prop == LocationProperty)
					{
						return Location;
					}
					break;
				case 9:
					if (prop == FontStyleProperty)
					{
						return FontStyle;
					}
					break;
				case 10:
					if (prop == FontFamilyProperty)
					{
						return FontFamily;
					}
					if (prop == FontWeightProperty)
					{
						return FontWeight;
					}
					if (prop == ForegroundProperty)
					{
						return Foreground;
					}
					break;
				case 11:
					if (prop == OpacityMaskProperty)
					{
						return OpacityMask;
					}
					break;
				case 14:
					if (prop == TextDecorationProperty)
					{
						return TextDecoration;
					}
					break;
				case 21:
					if (prop == VerticalTextAlignmentProperty)
					{
						return VerticalTextAlignment;
					}
					break;
				case 23:
					if (prop == HorizontalTextAlignmentProperty)
					{
						return HorizontalTextAlignment;
					}
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}

		/// <inheritdoc/>
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 5:
					if (prop == AngleProperty)
					{
						Angle = (double)value;
						return;
					}
					break;
				case 6:
					if (prop == ExtentProperty)
					{
						Extent = (Measure)value;
						return;
					}
					break;
				case 7:
					if (prop == OpacityProperty)
					{
						Opacity = (double)value;
						return;
					}
					if (prop == PaddingProperty)
					{
						Padding = (Thickness)value;
						return;
					}
					if (prop == VisibleProperty)
					{
						Visible = (bool)value;
						return;
					}
					break;
				case 8:
					if (prop == FontSizeProperty)
					{
						FontSize = (Measure)value;
						return;
					}
					if (prop == LocationProperty)
					{
						Location = (AxisLabelsLocation)value;
						return;
					}
					break;
				case 9:
					if (prop == FontStyleProperty)
					{
						FontStyle = (FontStyle)value;
						return;
					}
					break;
				case 10:
					if (prop == FontFamilyProperty)
					{
						FontFamily = (string)value;
						return;
					}
					if (prop == FontWeightProperty)
					{
						FontWeight = (FontWeight)value;
						return;
					}
					if (prop == ForegroundProperty)
					{
						Foreground = (Color)value;
						return;
					}
					break;
				case 11:
					if (prop == OpacityMaskProperty)
					{
						OpacityMask = (Color)value;
						return;
					}
					break;
				case 14:
					if (prop == TextDecorationProperty)
					{
						TextDecoration = (TextDecoration)value;
						return;
					}
					break;
				case 21:
					if (prop == VerticalTextAlignmentProperty)
					{
						VerticalTextAlignment = (VerticalAlign)value;
						return;
					}
					break;
				case 23:
					if (prop == HorizontalTextAlignmentProperty)
					{
						HorizontalTextAlignment = (TextAlign)value;
						return;
					}
					break;
			}
			base.SetValue(prop, value);
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="AxisLabelSettings"/> class.
		/// </summary>
		public AxisLabelSettings()
		{
			this.Initialize();
		}

		private void Initialize()
		{ 
			Extent = DefaultExtent;
			FontFamily = SR.LabelDefaultFontFamily;
			FontSize = DefaultFontSize;
			FontStyle = FontStyle.Normal;
			FontWeight = FontWeight.Normal;
			Foreground = DefaultForeground;
			HorizontalTextAlignment = TextAlign.Left;
			Location = AxisLabelsLocation.OutsideBottom;
			Opacity = 1;
			TextDecoration = TextDecoration.None;
			VerticalTextAlignment = VerticalAlign.Top;
			Visible = true;
		} 

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the angle between measure direction and 0 degree direction.
		/// </summary>
		public double Angle
		{
			get { return _angle; }
			set 
			{
				if (_angle != value)
				{
					this.SetValue(AngleProperty, value, ref _angle);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Extent of label.
		/// </summary>
		[ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
		public Measure Extent
		{
			get { return _extent; }
			set 
			{
				if (_extent != value)
				{
					this.SetValue(ExtentProperty, value, ref _extent);
				}
			}
		}

		/// <summary>
		/// Gets or sets Font family for labels text.
		/// </summary>
		public string FontFamily
		{
			get { return _fontFamily; }
			set 
			{
				if (_fontFamily != value)
				{
					this.ValidateStringValue(value);
					this.SetValue(FontFamilyProperty, value, ref _fontFamily);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Font size of label.
		/// </summary>
		[ModelPropertyValidator(typeof(PositiveMeasureValidator))]
		public Measure FontSize
		{
			get { return _fontSize; }
			set 
			{
				if (_fontSize != value)
				{
					this.SetValue(FontSizeProperty, value, ref _fontSize);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Font style of label.
		/// </summary>
		public FontStyle FontStyle
		{
			get { return _fontStyle; }
			set 
			{
				if (_fontStyle != value)
				{
					this.SetValue(FontStyleProperty, value, ref _fontStyle);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Font weight of label.
		/// </summary>
		public FontWeight FontWeight
		{
			get { return _fontWeight; }
			set 
			{
				if (_fontWeight != value)
				{
					this.SetValue(FontWeightProperty, value, ref _fontWeight);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Foreground color.
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Foreground
		{
			get { return _foreground; }
			set 
			{
				if (_foreground != value)
				{
					this.SetValue(ForegroundProperty, value, ref _foreground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the horizontal alignment of label.
		/// </summary>
		public TextAlign HorizontalTextAlignment
		{
			get { return _horizontalTextAlignment; }
			set 
			{
				if (_horizontalTextAlignment != value)
				{
					this.SetValue(HorizontalTextAlignmentProperty, value, ref _horizontalTextAlignment);
				}
			}
		}

		/// <summary>
		/// Gets or sets the location of labels.
		/// </summary>
		public AxisLabelsLocation Location
		{
			get { return _location; }
			set 
			{
				if (_location != value)
				{
					this.SetValue(LocationProperty, value, ref _location);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Opacity value that will be applied to the label text. Valid range is 0.0 to 1.0.
		/// </summary>
		public double Opacity
		{
			get { return _opacity; }
			set 
			{
				if (_opacity != value)
				{
					this.SetValue(OpacityProperty, value, ref _opacity);
				}
			}
		}

		/// <summary>
		/// Gets or sets the OpacityMask color.
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color OpacityMask
		{
			get { return _opacityMask; }
			set 
			{
				if (_opacityMask != value)
				{
					this.SetValue(OpacityMaskProperty, value, ref _opacityMask);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Padding value that will be applied around the label.
		/// </summary>
		[ModelPropertyValidator(typeof(NotNegativeThicknessValidator))]
		public Thickness Padding
		{
			get { return _padding; }
			set 
			{
				if (_padding != value)
				{
					this.SetValue(PaddingProperty, value, ref _padding);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Text decoration of label.
		/// </summary>
		public TextDecoration TextDecoration
		{
			get { return _textDecoration; }
			set 
			{
				if (_textDecoration != value)
				{
					this.SetValue(TextDecorationProperty, value, ref _textDecoration);
				}
			}
		}

		/// <summary>
		/// Gets or sets the vertical alignment of label.
		/// </summary>
		public VerticalAlign VerticalTextAlignment
		{
			get { return _verticalTextAlignment; }
			set 
			{
				if (_verticalTextAlignment != value)
				{
					this.SetValue(VerticalTextAlignmentProperty, value, ref _verticalTextAlignment);
				}
			}
		}

		/// <summary>
		/// Gets or sets values indicating if labels are visible. .
		/// </summary>
		public bool Visible
		{
			get { return _visible; }
			set 
			{
				if (_visible != value)
				{
					this.SetValue(VisibleProperty, value, ref _visible);
				}
			}
		}
		#endregion
		#region Public Static Fields
		/// <summary>
		/// Identifies the Angle dependency property.
		/// </summary>
		public static readonly DataProperty AngleProperty = DataProperty.Create(DataTypeInstance, "Angle", typeof(double), 0);

		/// <summary>
		/// Identifies the Extent dependency property.
		/// </summary>
		public static readonly DataProperty ExtentProperty = DataProperty.Create(DataTypeInstance, "Extent", MeasureDataType.Instance, DefaultExtent);

		/// <summary>
		/// Identifies the FontFamily dependency property.
		/// </summary>
		public static readonly DataProperty FontFamilyProperty = DataProperty.Create(DataTypeInstance, "FontFamily", typeof(string), SR.LabelDefaultFontFamily);

		/// <summary>
		/// Identifies the FontSize dependency property.
		/// </summary>
		public static readonly DataProperty FontSizeProperty = DataProperty.Create(DataTypeInstance, "FontSize", MeasureDataType.Instance, DefaultFontSize);

		/// <summary>
		/// Identifies the FontStyle dependency property.
		/// </summary>
		public static readonly DataProperty FontStyleProperty = DataProperty.Create(DataTypeInstance, "FontStyle", FontStyleDataType.Instance, Reports.FontStyle.Normal);

		/// <summary>
		/// Identifies the FontWeight dependency property.
		/// </summary>
		public static readonly DataProperty FontWeightProperty = DataProperty.Create(DataTypeInstance, "FontWeight", FontWeightDataType.Instance, Reports.FontWeight.Normal);

		/// <summary>
		/// Identifies the Foreground dependency property.
		/// </summary>
		public static readonly DataProperty ForegroundProperty = DataProperty.Create(DataTypeInstance, "Foreground", ColorDataType.Instance, DefaultForeground);

		/// <summary>
		/// Identifies the HorizontalTextAlignment dependency property.
		/// </summary>
		public static readonly DataProperty HorizontalTextAlignmentProperty = DataProperty.Create(DataTypeInstance, "HorizontalTextAlignment", TextAlignDataType.Instance, TextAlign.Left);

		/// <summary>
		/// Identifies the Location dependency property.
		/// </summary>
		public static readonly DataProperty LocationProperty = DataProperty.Create(DataTypeInstance, "Location", AxisLabelsLocationDataType.Instance, AxisLabelsLocation.OutsideBottom);

		/// <summary>
		/// Identifies the Opacity dependency property.
		/// </summary>
		public static readonly DataProperty OpacityProperty = DataProperty.Create(DataTypeInstance, "Opacity", typeof(double), 1);

		/// <summary>
		/// Identifies the OpacityMask dependency property.
		/// </summary>
		public static readonly DataProperty OpacityMaskProperty = DataProperty.Create(DataTypeInstance, "OpacityMask", ColorDataType.Instance, new Color());

		/// <summary>
		/// Identifies the Padding dependency property.
		/// </summary>
		public static readonly DataProperty PaddingProperty = DataProperty.Create(DataTypeInstance, "Padding", ThicknessDataType.Instance, new Thickness());

		/// <summary>
		/// Identifies the TextDecoration dependency property.
		/// </summary>
		public static readonly DataProperty TextDecorationProperty = DataProperty.Create(DataTypeInstance, "TextDecoration", TextDecorationDataType.Instance, Reports.TextDecoration.None);

		/// <summary>
		/// Identifies the VerticalTextAlignment dependency property.
		/// </summary>
		public static readonly DataProperty VerticalTextAlignmentProperty = DataProperty.Create(DataTypeInstance, "VerticalTextAlignment", VerticalAlignDataType.Instance, VerticalAlign.Top);

		/// <summary>
		/// Identifies the Visible dependency property.
		/// </summary>
		public static readonly DataProperty VisibleProperty = DataProperty.Create(DataTypeInstance, "Visible", typeof(bool), true);
		#endregion
        
		#region Private Fields
		private double _angle;
		private Measure _extent;
		private string _fontFamily;
		private Measure _fontSize;
		private FontStyle _fontStyle;
		private FontWeight _fontWeight;
		private Color _foreground;
		private TextAlign _horizontalTextAlignment;
		private AxisLabelsLocation _location;
		private double _opacity;
		private Color _opacityMask;
		private Thickness _padding;
		private TextDecoration _textDecoration;
		private VerticalAlign _verticalTextAlignment;
		private bool _visible;
		#endregion

		#region Methods
		/// <inheritdoc />
		public override string ToString()
		{
			return GetType().Name;
		}
		#endregion
	}

	#endregion
}

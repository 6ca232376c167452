using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports.Common.Localization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Label : ReportItem, IBordered, ILocalizableItem
	{
		private readonly Color _defaultBackground = new Color("Transparent");

		private readonly Color _defaultForeground = new Color("Black");

		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Label", DataTypeKind.Concrete, typeof(Label), typeof(ReportItem), null, delegate(DataType t)
		{
			return new Label();
		}, LoadTypeMembers, null);

		private bool _canGrow;

		public static readonly DataProperty CanGrowProperty = DataProperty.Create(DataTypeInstance, "CanGrow", typeof(bool), false);

		private Language _language;

		public static readonly DataProperty LanguageProperty = DataProperty.Create(DataTypeInstance, "Language", LanguageDataType.Instance, default(Language));

		private CalendarType _calendar;

		public static readonly DataProperty CalendarProperty = DataProperty.Create(DataTypeInstance, "Calendar", CalendarTypeDataType.Instance, default(CalendarType));

		private string _text;

		public static readonly DataProperty TextProperty = DataProperty.Create(DataTypeInstance, "Text", typeof(string), string.Empty);

		private string _textFormat;

		public static readonly DataProperty TextFormatProperty = DataProperty.Create(DataTypeInstance, "TextFormat", typeof(string), string.Empty);

		private Color? _background;

		public static readonly DataProperty BackgroundProperty = DataProperty.Create(DataTypeInstance, "Background", ColorDataType.Instance, default(Color), DataPropertyFlags.Nullable);

		private Color? _foreground;

		public static readonly DataProperty ForegroundProperty = DataProperty.Create(DataTypeInstance, "Foreground", ColorDataType.Instance, default(Color), DataPropertyFlags.Nullable);

		private string _fontFamily;

		public static readonly DataProperty FontFamilyProperty = DataProperty.Create(DataTypeInstance, "FontFamily", typeof(string), string.Empty);

		private Measure _fontSize;

		public static readonly DataProperty FontSizeProperty = DataProperty.Create(DataTypeInstance, "FontSize", MeasureDataType.Instance, default(Measure));

		private FontStyle _fontStyle;

		public static readonly DataProperty FontStyleProperty = DataProperty.Create(DataTypeInstance, "FontStyle", FontStyleDataType.Instance, FontStyle.Normal);

		private FontWeight _fontWeight;

		public static readonly DataProperty FontWeightProperty = DataProperty.Create(DataTypeInstance, "FontWeight", FontWeightDataType.Instance, FontWeight.Normal);

		private TextDecoration _textDecoration;

		public static readonly DataProperty TextDecorationProperty = DataProperty.Create(DataTypeInstance, "TextDecoration", TextDecorationDataType.Instance, TextDecoration.None);

		private VerticalAlign _verticalTextAlignment;

		public static readonly DataProperty VerticalTextAlignmentProperty = DataProperty.Create(DataTypeInstance, "VerticalTextAlignment", VerticalAlignDataType.Instance, VerticalAlign.Top);

		private TextAlign _horizontalTextAlignment;

		public static readonly DataProperty HorizontalTextAlignmentProperty = DataProperty.Create(DataTypeInstance, "HorizontalTextAlignment", TextAlignDataType.Instance, TextAlign.Left);

		private Thickness _borderThickness;

		public static readonly DataProperty BorderThicknessProperty = DataProperty.Create(DataTypeInstance, "BorderThickness", ThicknessDataType.Instance, default(Thickness));

		private Color _borderColor;

		public static readonly DataProperty BorderColorProperty = DataProperty.Create(DataTypeInstance, "BorderColor", ColorDataType.Instance, default(Color));

		private Thickness _padding;

		public static readonly DataProperty PaddingProperty = DataProperty.Create(DataTypeInstance, "Padding", ThicknessDataType.Instance, default(Thickness));

		private bool _keepTogether;

		public static readonly DataProperty KeepTogetherProperty = DataProperty.Create(DataTypeInstance, "KeepTogether", typeof(bool), true);

		public bool CanGrow
		{
			get
			{
				return _canGrow;
			}
			set
			{
				if (_canGrow != value)
				{
					DataObjectImpl.SetValue(this, CanGrowProperty, value, null, ref _canGrow);
				}
			}
		}

		public Language Language
		{
			get
			{
				return _language;
			}
			set
			{
				if (_language != value)
				{
					DataObjectImpl.SetValue(this, LanguageProperty, value, null, ref _language);
				}
			}
		}

		public CalendarType Calendar
		{
			get
			{
				return _calendar;
			}
			set
			{
				if (_calendar != value)
				{
					DataObjectImpl.SetValue(this, CalendarProperty, value, null, ref _calendar);
				}
			}
		}

		[FormatProperty("TextFormat")]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				if (_text != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Text");
					DataObjectImpl.SetValue(this, TextProperty, value, null, ref _text);
				}
			}
		}

		public string TextFormat
		{
			get
			{
				return _textFormat;
			}
			set
			{
				if (_textFormat != value)
				{
					DataObjectImpl.ValidateStringValue(value, "TextFormat");
					DataObjectImpl.SetValue(this, TextFormatProperty, value, null, ref _textFormat);
				}
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Background
		{
			get
			{
				if (!_background.HasValue)
				{
					return GetDefaultBackground();
				}
				return _background.Value;
			}
			set
			{
				Color? background = _background;
				Color valueOrDefault = background.GetValueOrDefault();
				if (!background.HasValue || valueOrDefault != value)
				{
					DataObjectImpl.SetValue(this, BackgroundProperty, value, OnBackgroundPropertyChanged, ref _background);
				}
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Foreground
		{
			get
			{
				if (!_foreground.HasValue)
				{
					return GetDefaultForeground();
				}
				return _foreground.Value;
			}
			set
			{
				Color? foreground = _foreground;
				Color valueOrDefault = foreground.GetValueOrDefault();
				if (!foreground.HasValue || valueOrDefault != value)
				{
					DataObjectImpl.SetValue(this, ForegroundProperty, value, OnForegroundPropertyChanged, ref _foreground);
				}
			}
		}

		public string FontFamily
		{
			get
			{
				return _fontFamily;
			}
			set
			{
				if (_fontFamily != value)
				{
					DataObjectImpl.ValidateStringValue(value, "FontFamily");
					DataObjectImpl.SetValue(this, FontFamilyProperty, value, null, ref _fontFamily);
				}
			}
		}

		[ModelPropertyValidator(typeof(PositiveMeasureValidator))]
		public Measure FontSize
		{
			get
			{
				return _fontSize;
			}
			set
			{
				if (_fontSize != value)
				{
					DataObjectImpl.SetValue(this, FontSizeProperty, value, null, ref _fontSize);
				}
			}
		}

		public FontStyle FontStyle
		{
			get
			{
				return _fontStyle;
			}
			set
			{
				if (_fontStyle != value)
				{
					DataObjectImpl.SetValue(this, FontStyleProperty, value, null, ref _fontStyle);
				}
			}
		}

		public FontWeight FontWeight
		{
			get
			{
				return _fontWeight;
			}
			set
			{
				if (_fontWeight != value)
				{
					DataObjectImpl.SetValue(this, FontWeightProperty, value, null, ref _fontWeight);
				}
			}
		}

		public TextDecoration TextDecoration
		{
			get
			{
				return _textDecoration;
			}
			set
			{
				if (_textDecoration != value)
				{
					DataObjectImpl.SetValue(this, TextDecorationProperty, value, null, ref _textDecoration);
				}
			}
		}

		public VerticalAlign VerticalTextAlignment
		{
			get
			{
				return _verticalTextAlignment;
			}
			set
			{
				if (_verticalTextAlignment != value)
				{
					DataObjectImpl.SetValue(this, VerticalTextAlignmentProperty, value, null, ref _verticalTextAlignment);
				}
			}
		}

		public TextAlign HorizontalTextAlignment
		{
			get
			{
				return _horizontalTextAlignment;
			}
			set
			{
				if (_horizontalTextAlignment != value)
				{
					DataObjectImpl.SetValue(this, HorizontalTextAlignmentProperty, value, null, ref _horizontalTextAlignment);
				}
			}
		}

		[ModelPropertyValidator(typeof(NotNegativeThicknessValidator))]
		public Thickness BorderThickness
		{
			get
			{
				return _borderThickness;
			}
			set
			{
				if (_borderThickness != value)
				{
					DataObjectImpl.SetValue(this, BorderThicknessProperty, value, null, ref _borderThickness);
				}
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				if (_borderColor != value)
				{
					DataObjectImpl.SetValue(this, BorderColorProperty, value, null, ref _borderColor);
				}
			}
		}

		[ModelPropertyValidator(typeof(NotNegativeThicknessValidator))]
		public Thickness Padding
		{
			get
			{
				return _padding;
			}
			set
			{
				if (_padding != value)
				{
					DataObjectImpl.SetValue(this, PaddingProperty, value, null, ref _padding);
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
				if (_keepTogether != value)
				{
					DataObjectImpl.SetValue(this, KeepTogetherProperty, value, null, ref _keepTogether);
				}
			}
		}

		public Label()
		{
			Initialize();
			OnInitialized();
		}

		private void OnInitialized()
		{
			base.Width = new Measure(double.NaN, Unit.Pixels);
			base.Height = new Measure(double.NaN, Unit.Pixels);
			double value = double.Parse(SR.LabelDefaultFontSize, System.Globalization.CultureInfo.InvariantCulture);
			FontSize = new Measure(value, Unit.Points);
			FontFamily = SR.LabelDefaultFontFamily;
			BorderColor = new Color("Black");
			BorderThickness = new Thickness(new Measure(0.0, Unit.Pixels));
		}

		private Color GetDefaultBackground()
		{
			return _defaultBackground;
		}

		private Color GetDefaultForeground()
		{
			return _defaultForeground;
		}

		private void OnBackgroundPropertyChanged(Color? oldValue, Color? newValue)
		{
			if (!newValue.HasValue || newValue.Value.Value == string.Empty)
			{
				Reset(BackgroundProperty);
			}
		}

		private void OnForegroundPropertyChanged(Color? oldValue, Color? newValue)
		{
			if (!newValue.HasValue || newValue.Value.Value == string.Empty)
			{
				Reset(ForegroundProperty);
			}
		}

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 18;
			collection.Add(CanGrowProperty);
			collection.Add(LanguageProperty);
			collection.Add(CalendarProperty);
			collection.Add(TextProperty);
			collection.Add(TextFormatProperty);
			collection.Add(BackgroundProperty);
			collection.Add(ForegroundProperty);
			collection.Add(FontFamilyProperty);
			collection.Add(FontSizeProperty);
			collection.Add(FontStyleProperty);
			collection.Add(FontWeightProperty);
			collection.Add(TextDecorationProperty);
			collection.Add(VerticalTextAlignmentProperty);
			collection.Add(HorizontalTextAlignmentProperty);
			collection.Add(BorderThicknessProperty);
			collection.Add(BorderColorProperty);
			collection.Add(PaddingProperty);
			collection.Add(KeepTogetherProperty);
		}

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteBool(CanGrowProperty, _canGrow);
			writer.WriteObject(LanguageProperty, _language);
			writer.WriteEnum(CalendarProperty, (int)_calendar, CalendarTypeDataType.Instance.Flags);
			writer.WriteString(TextProperty, _text);
			writer.WriteString(TextFormatProperty, _textFormat);
			if (_background.HasValue)
			{
				writer.WriteObject(BackgroundProperty, _background.Value);
			}
			if (_foreground.HasValue)
			{
				writer.WriteObject(ForegroundProperty, _foreground.Value);
			}
			writer.WriteString(FontFamilyProperty, _fontFamily);
			writer.WriteObject(FontSizeProperty, _fontSize);
			writer.WriteEnum(FontStyleProperty, (int)_fontStyle, FontStyleDataType.Instance.Flags);
			writer.WriteEnum(FontWeightProperty, (int)_fontWeight, FontWeightDataType.Instance.Flags);
			writer.WriteEnum(TextDecorationProperty, (int)_textDecoration, TextDecorationDataType.Instance.Flags);
			writer.WriteEnum(VerticalTextAlignmentProperty, (int)_verticalTextAlignment, VerticalAlignDataType.Instance.Flags);
			writer.WriteEnum(HorizontalTextAlignmentProperty, (int)_horizontalTextAlignment, TextAlignDataType.Instance.Flags);
			writer.WriteObject(BorderThicknessProperty, _borderThickness);
			writer.WriteObject(BorderColorProperty, _borderColor);
			writer.WriteObject(PaddingProperty, _padding);
			writer.WriteBool(KeepTogetherProperty, _keepTogether);
			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
			case 4:
				if (prop == TextProperty)
				{
					return Text;
				}
				break;
			case 7:
				if (prop == CanGrowProperty)
				{
					return CanGrow;
				}
				if (prop == PaddingProperty)
				{
					return Padding;
				}
				break;
			case 8:
				if (prop == LanguageProperty)
				{
					return Language;
				}
				if (prop == CalendarProperty)
				{
					return Calendar;
				}
				if (prop == FontSizeProperty)
				{
					return FontSize;
				}
				break;
			case 9:
				if (prop == FontStyleProperty)
				{
					return FontStyle;
				}
				break;
			case 10:
				if (prop == TextFormatProperty)
				{
					return TextFormat;
				}
				if (prop == BackgroundProperty)
				{
					return Background;
				}
				if (prop == ForegroundProperty)
				{
					return Foreground;
				}
				if (prop == FontFamilyProperty)
				{
					return FontFamily;
				}
				if (prop == FontWeightProperty)
				{
					return FontWeight;
				}
				break;
			case 11:
				if (prop == BorderColorProperty)
				{
					return BorderColor;
				}
				break;
			case 12:
				if (prop == KeepTogetherProperty)
				{
					return KeepTogether;
				}
				break;
			case 14:
				if (prop == TextDecorationProperty)
				{
					return TextDecoration;
				}
				break;
			case 15:
				if (prop == BorderThicknessProperty)
				{
					return BorderThickness;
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

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
			case 4:
				if (prop == TextProperty)
				{
					Text = (string)value;
					return;
				}
				break;
			case 7:
				if (prop == CanGrowProperty)
				{
					CanGrow = (bool)value;
					return;
				}
				if (prop == PaddingProperty)
				{
					Padding = (Thickness)value;
					return;
				}
				break;
			case 8:
				if (prop == LanguageProperty)
				{
					Language = (Language)value;
					return;
				}
				if (prop == CalendarProperty)
				{
					Calendar = (CalendarType)value;
					return;
				}
				if (prop == FontSizeProperty)
				{
					FontSize = (Measure)value;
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
				if (prop == TextFormatProperty)
				{
					TextFormat = (string)value;
					return;
				}
				if (prop == BackgroundProperty)
				{
					if (value == null)
					{
						DataObjectImpl.Reset(prop, this, ref _background);
					}
					else
					{
						Background = (Color)value;
					}
					return;
				}
				if (prop == ForegroundProperty)
				{
					if (value == null)
					{
						DataObjectImpl.Reset(prop, this, ref _foreground);
					}
					else
					{
						Foreground = (Color)value;
					}
					return;
				}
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
				break;
			case 11:
				if (prop == BorderColorProperty)
				{
					BorderColor = (Color)value;
					return;
				}
				break;
			case 12:
				if (prop == KeepTogetherProperty)
				{
					KeepTogether = (bool)value;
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
			case 15:
				if (prop == BorderThicknessProperty)
				{
					BorderThickness = (Thickness)value;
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

		protected override void Reset(DataProperty prop)
		{
			int num = prop.Name.Length;
			if (num == 10)
			{
				if (prop == BackgroundProperty)
				{
					DataObjectImpl.Reset(prop, this, ref _background);
					return;
				}
				if (prop == ForegroundProperty)
				{
					DataObjectImpl.Reset(prop, this, ref _foreground);
					return;
				}
			}
			base.Reset(prop);
		}

		protected override bool HasDefaultValue(DataProperty prop)
		{
			int num = prop.Name.Length;
			if (num == 10)
			{
				if (prop == BackgroundProperty)
				{
					return !_background.HasValue;
				}
				if (prop == ForegroundProperty)
				{
					return !_foreground.HasValue;
				}
			}
			return base.HasDefaultValue(prop);
		}

		private void Initialize()
		{
			Text = string.Empty;
			TextFormat = string.Empty;
			FontFamily = string.Empty;
			FontStyle = FontStyle.Normal;
			FontWeight = FontWeight.Normal;
			TextDecoration = TextDecoration.None;
			VerticalTextAlignment = VerticalAlign.Top;
			HorizontalTextAlignment = TextAlign.Left;
			KeepTogether = true;
		}
	}
}

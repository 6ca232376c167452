using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports;
using Infragistics.Reports.Instance;
namespace Infragistics.Reports.Instance
{
	/// <summary>
	/// Generated instance object.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Label : ReportItem, ILocalizableItem
	{
		#region Type Definition
		public static readonly DataType DataTypeInstance =
			new DataType(
				"Infragistics.Reports.Instance",
				"Label",
				DataTypeKind.Object,
				typeof(Label),
				typeof(Infragistics.Reports.Instance.ReportItem), null,
				t => new Label(),
				LoadTypeMembers,
				null
				);
		static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 14;
			collection.Add(TextProperty);
			collection.Add(BackgroundProperty);
			collection.Add(BorderColorProperty);
			collection.Add(BorderThicknessProperty);
			collection.Add(PaddingProperty);
			collection.Add(ForegroundProperty);
			collection.Add(FontFamilyProperty);
			collection.Add(FontSizeProperty);
			collection.Add(FontStyleProperty);
			collection.Add(FontWeightProperty);
			collection.Add(TextDecorationProperty);
			collection.Add(VerticalTextAlignmentProperty);
			collection.Add(HorizontalTextAlignmentProperty);
			collection.Add(RelatedLabelProperty);
		}
		public static readonly DataProperty TextProperty =
			DataProperty.Create(DataTypeInstance, "Text", typeof(System.String), string.Empty, DataPropertyFlags.None);
		public static readonly DataProperty BackgroundProperty =
			DataProperty.Create(DataTypeInstance, "Background", ColorDataType.Instance, default(Color), DataPropertyFlags.None);
		public static readonly DataProperty BorderColorProperty =
			DataProperty.Create(DataTypeInstance, "BorderColor", ColorDataType.Instance, default(Color), DataPropertyFlags.None);
		public static readonly DataProperty BorderThicknessProperty =
			DataProperty.Create(DataTypeInstance, "BorderThickness", ThicknessDataType.Instance, default(Thickness), DataPropertyFlags.None);
		public static readonly DataProperty PaddingProperty =
			DataProperty.Create(DataTypeInstance, "Padding", ThicknessDataType.Instance, default(Thickness), DataPropertyFlags.None);
		public static readonly DataProperty ForegroundProperty =
			DataProperty.Create(DataTypeInstance, "Foreground", ColorDataType.Instance, default(Color), DataPropertyFlags.None);
		public static readonly DataProperty FontFamilyProperty =
			DataProperty.Create(DataTypeInstance, "FontFamily", typeof(System.String), @"Verdana", DataPropertyFlags.None);
		public static readonly DataProperty FontSizeProperty =
			DataProperty.Create(DataTypeInstance, "FontSize", MeasureDataType.Instance, default(Measure), DataPropertyFlags.None);
		public static readonly DataProperty FontStyleProperty =
			DataProperty.Create(DataTypeInstance, "FontStyle", FontStyleDataType.Instance, Infragistics.Reports.FontStyle.Normal, DataPropertyFlags.None);
		public static readonly DataProperty FontWeightProperty =
			DataProperty.Create(DataTypeInstance, "FontWeight", FontWeightDataType.Instance, Infragistics.Reports.FontWeight.Normal, DataPropertyFlags.None);
		public static readonly DataProperty TextDecorationProperty =
			DataProperty.Create(DataTypeInstance, "TextDecoration", TextDecorationDataType.Instance, Infragistics.Reports.TextDecoration.None, DataPropertyFlags.None);
		public static readonly DataProperty VerticalTextAlignmentProperty =
			DataProperty.Create(DataTypeInstance, "VerticalTextAlignment", VerticalAlignDataType.Instance, VerticalAlign.Top, DataPropertyFlags.None);
		public static readonly DataProperty HorizontalTextAlignmentProperty =
			DataProperty.Create(DataTypeInstance, "HorizontalTextAlignment", TextAlignDataType.Instance, TextAlign.Left, DataPropertyFlags.None);
		public static readonly DataProperty RelatedLabelProperty =
			DataProperty.Create(DataTypeInstance, "RelatedLabel", typeof(Infragistics.Reports.Label), null, DataPropertyFlags.IsReference | DataPropertyFlags.IsDataObject);
		#endregion
		#region Fields
		private string _text;
		private Color _background;
		private Color _borderColor;
		private Thickness _borderThickness;
		private Thickness _padding;
		private Color _foreground;
		private string _fontFamily;
		private Measure _fontSize;
		private FontStyle _fontStyle;
		private FontWeight _fontWeight;
		private TextDecoration _textDecoration;
		private VerticalAlign _verticalTextAlignment;
		private TextAlign _horizontalTextAlignment;
		private Infragistics.Reports.Label _relatedLabel;
		#endregion
		#region Constructors
		/// <summary>
		/// Instantiates a new Label instance.
		/// </summary>
		public Label(Infragistics.Reports.Label labelDef)
		{
			RelatedLabel = labelDef;
			Visible = labelDef.Visible;
			Background = labelDef.Background;
			BorderColor = labelDef.BorderColor;
			BorderThickness = labelDef.BorderThickness;
			Padding = labelDef.Padding;
			Foreground = labelDef.Foreground;
			FontFamily = labelDef.FontFamily;
			FontSize = labelDef.FontSize;
			FontStyle = labelDef.FontStyle;
			FontWeight = labelDef.FontWeight;
			TextDecoration = labelDef.TextDecoration;
			HorizontalTextAlignment = labelDef.HorizontalTextAlignment;
			VerticalTextAlignment = labelDef.VerticalTextAlignment;
 
			this.HeightInPx = labelDef.Height.InPixels;
			this.HeightInPx += labelDef.Padding.Top.InPixels + labelDef.Padding.Bottom.InPixels;
			this.HeightInPx += labelDef.BorderThickness.Top.InPixels;
			this.HeightInPx += labelDef.BorderThickness.Bottom.InPixels;
			
			this.WidthInPx = labelDef.Width.InPixels;
			this.WidthInPx += labelDef.Padding.Left.InPixels + labelDef.Padding.Right.InPixels;
			this.WidthInPx += labelDef.BorderThickness.Left.InPixels;
			this.WidthInPx += labelDef.BorderThickness.Right.InPixels;			
		}

		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get 
			{
				return this._relatedLabel;
			}
		}

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
 			return new Label(this.RelatedLabel)
			{
				PositionXInPx = this.PositionXInPx,
				PositionYInPx = this.PositionYInPx,
				WidthInPx = this.WidthInPx,
				HeightInPx = this.HeightInPx,
				ZIndex = this.ZIndex,
				ClipX = this.ClipX,
				ClipY = this.ClipY,
				ClipW = this.ClipW,
				ClipH = this.ClipH,
				Visible = this.Visible,
				Background = this.Background,
				BorderColor = this.BorderColor,
				BorderThickness = this.BorderThickness,
				Padding = this.Padding,
				Foreground = this.Foreground,
				FontFamily = this.FontFamily,
				FontSize = this.FontSize,
				FontStyle = this.FontStyle,
				FontWeight = this.FontWeight,
				TextDecoration = this.TextDecoration,
				HorizontalTextAlignment = this.HorizontalTextAlignment,
				VerticalTextAlignment = this.VerticalTextAlignment,
				BelongsToPageHeader = this.BelongsToPageHeader,
				BelongsToPageFooter = this.BelongsToPageFooter,
				RequiresPostProcessing = this.RequiresPostProcessing,
				IsSearchable = this.IsSearchable,
				SplittedItem = this.SplittedItem,
				Continuation = this.Continuation,
				Text = this.Text
			};
		}

		public override void Process(IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);
		}

		public Language Language
		{
			get
			{
				return this.RelatedLabel.Language;
			}

			set
			{
				this.RelatedLabel.Language = value;
			}
		}

		public CalendarType Calendar
		{
			get
			{
				return this.RelatedLabel.Calendar;
			}

			set
			{
				this.RelatedLabel.Calendar = value;
			}
		}
		#endregion
		/// <summary>
		/// Instantiates a new uninitialized Label instance.
		/// </summary>
		public Label() 
		{ 
			this.Initialize();
		}

		#region Type Information
		/// <summary>
		/// Returns the <see cref="DataType"/> object which contains metadata about this type.
		/// </summary>
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}
		#endregion
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteString(Label.TextProperty, _text);
			writer.WriteObject(Label.BackgroundProperty, _background);
			writer.WriteObject(Label.BorderColorProperty, _borderColor);
			writer.WriteObject(Label.BorderThicknessProperty, _borderThickness);
			writer.WriteObject(Label.PaddingProperty, _padding);
			writer.WriteObject(Label.ForegroundProperty, _foreground);
			writer.WriteString(Label.FontFamilyProperty, _fontFamily);
			writer.WriteObject(Label.FontSizeProperty, _fontSize);
			writer.WriteEnum(Label.FontStyleProperty, (int)_fontStyle, FontStyleDataType.Instance.Flags);
			writer.WriteEnum(Label.FontWeightProperty, (int)_fontWeight, FontWeightDataType.Instance.Flags);
			writer.WriteEnum(Label.TextDecorationProperty, (int)_textDecoration, TextDecorationDataType.Instance.Flags);
			writer.WriteEnum(Label.VerticalTextAlignmentProperty, (int)_verticalTextAlignment, VerticalAlignDataType.Instance.Flags);
			writer.WriteEnum(Label.HorizontalTextAlignmentProperty, (int)_horizontalTextAlignment, TextAlignDataType.Instance.Flags);
			writer.WriteDataObject(Label.RelatedLabelProperty, _relatedLabel);
			
			// Call the base's implementation
			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 4:
				{
					if (object.ReferenceEquals(prop, Label.TextProperty)) return this.Text;
					break;
				}
				case 7:
				{
					if (object.ReferenceEquals(prop, Label.PaddingProperty)) return this.Padding;
					break;
				}
				case 8:
				{
					if (object.ReferenceEquals(prop, Label.FontSizeProperty)) return this.FontSize;
					break;
				}
				case 9:
				{
					if (object.ReferenceEquals(prop, Label.FontStyleProperty)) return this.FontStyle;
					break;
				}
				case 10:
				{
					if (object.ReferenceEquals(prop, Label.BackgroundProperty)) return this.Background;
					if (object.ReferenceEquals(prop, Label.ForegroundProperty)) return this.Foreground;
					if (object.ReferenceEquals(prop, Label.FontFamilyProperty)) return this.FontFamily;
					if (object.ReferenceEquals(prop, Label.FontWeightProperty)) return this.FontWeight;
					break;
				}
				case 11:
				{
					if (object.ReferenceEquals(prop, Label.BorderColorProperty)) return this.BorderColor;
					break;
				}
				case 12:
				{
					if (object.ReferenceEquals(prop, Label.RelatedLabelProperty)) return this.RelatedLabel;
					break;
				}
				case 14:
				{
					if (object.ReferenceEquals(prop, Label.TextDecorationProperty)) return this.TextDecoration;
					break;
				}
				case 15:
				{
					if (object.ReferenceEquals(prop, Label.BorderThicknessProperty)) return this.BorderThickness;
					break;
				}
				case 21:
				{
					if (object.ReferenceEquals(prop, Label.VerticalTextAlignmentProperty)) return this.VerticalTextAlignment;
					break;
				}
				case 23:
				{
					if (object.ReferenceEquals(prop, Label.HorizontalTextAlignmentProperty)) return this.HorizontalTextAlignment;
					break;
				}
			}
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 4:
				{
					if (object.ReferenceEquals(prop, Label.TextProperty)) { this.Text = (System.String)value; return; }
					break;
				}
				case 7:
				{
					if (object.ReferenceEquals(prop, Label.PaddingProperty)) { this.Padding = (Thickness)value; return; }
					break;
				}
				case 8:
				{
					if (object.ReferenceEquals(prop, Label.FontSizeProperty)) { this.FontSize = (Measure)value; return; }
					break;
				}
				case 9:
				{
					if (object.ReferenceEquals(prop, Label.FontStyleProperty)) { this.FontStyle = (FontStyle)value; return; }
					break;
				}
				case 10:
				{
					if (object.ReferenceEquals(prop, Label.BackgroundProperty)) { this.Background = (Color)value; return; }
					if (object.ReferenceEquals(prop, Label.ForegroundProperty)) { this.Foreground = (Color)value; return; }
					if (object.ReferenceEquals(prop, Label.FontFamilyProperty)) { this.FontFamily = (System.String)value; return; }
					if (object.ReferenceEquals(prop, Label.FontWeightProperty)) { this.FontWeight = (FontWeight)value; return; }
					break;
				}
				case 11:
				{
					if (object.ReferenceEquals(prop, Label.BorderColorProperty)) { this.BorderColor = (Color)value; return; }
					break;
				}
				case 12:
				{
					if (object.ReferenceEquals(prop, Label.RelatedLabelProperty)) { this.RelatedLabel = (Infragistics.Reports.Label)value; return; }
					break;
				}
				case 14:
				{
					if (object.ReferenceEquals(prop, Label.TextDecorationProperty)) { this.TextDecoration = (TextDecoration)value; return; }
					break;
				}
				case 15:
				{
					if (object.ReferenceEquals(prop, Label.BorderThicknessProperty)) { this.BorderThickness = (Thickness)value; return; }
					break;
				}
				case 21:
				{
					if (object.ReferenceEquals(prop, Label.VerticalTextAlignmentProperty)) { this.VerticalTextAlignment = (VerticalAlign)value; return; }
					break;
				}
				case 23:
				{
					if (object.ReferenceEquals(prop, Label.HorizontalTextAlignmentProperty)) { this.HorizontalTextAlignment = (TextAlign)value; return; }
					break;
				}
			}
			base.SetValue(prop, value);
		}
		private void Initialize()
		{
			this.Text = string.Empty;
			this.FontFamily = "Verdana";
			this.FontStyle = Infragistics.Reports.FontStyle.Normal;
			this.FontWeight = Infragistics.Reports.FontWeight.Normal;
			this.TextDecoration = Infragistics.Reports.TextDecoration.None;
			this.VerticalTextAlignment = VerticalAlign.Top;
			this.HorizontalTextAlignment = TextAlign.Left;
		}

		#region Public Properties
		/// <summary>
		/// Gets or sets the value for the 'Text' property.
		/// </summary>
		public string Text
		{
			get
			{
				return _text;
			}
			
			set
			{
				string __value = value;
				if (_text != __value)
				{
					DataObjectImpl.ValidateStringValue(value, "Text");
					DataObjectImpl.SetValue(this, TextProperty, __value, null, ref _text);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'Background' property.
		/// </summary>
		public Color Background
		{
			get
			{
				return _background;
			}
			
			set
			{
				Color __value = value;
				if (_background != __value)
				{
					DataObjectImpl.SetValue(this, BackgroundProperty, __value, null, ref _background);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'BorderColor' property.
		/// </summary>
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			
			set
			{
				Color __value = value;
				if (_borderColor != __value)
				{
					DataObjectImpl.SetValue(this, BorderColorProperty, __value, null, ref _borderColor);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'BorderThickness' property.
		/// </summary>
		public Thickness BorderThickness
		{
			get
			{
				return _borderThickness;
			}
			
			set
			{
				Thickness __value = value;
				if (_borderThickness != __value)
				{
					DataObjectImpl.SetValue(this, BorderThicknessProperty, __value, null, ref _borderThickness);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'Padding' property.
		/// </summary>
		public Thickness Padding
		{
			get
			{
				return _padding;
			}
			
			set
			{
				Thickness __value = value;
				if (_padding != __value)
				{
					DataObjectImpl.SetValue(this, PaddingProperty, __value, null, ref _padding);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'Foreground' property.
		/// </summary>
		public Color Foreground
		{
			get
			{
				return _foreground;
			}
			
			set
			{
				Color __value = value;
				if (_foreground != __value)
				{
					DataObjectImpl.SetValue(this, ForegroundProperty, __value, null, ref _foreground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'FontFamily' property.
		/// </summary>
		public string FontFamily
		{
			get
			{
				return _fontFamily;
			}
			
			set
			{
				string __value = value;
				if (_fontFamily != __value)
				{
					DataObjectImpl.ValidateStringValue(value, "FontFamily");
					DataObjectImpl.SetValue(this, FontFamilyProperty, __value, null, ref _fontFamily);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'FontSize' property.
		/// </summary>
		public Measure FontSize
		{
			get
			{
				return _fontSize;
			}
			
			set
			{
				Measure __value = value;
				if (_fontSize != __value)
				{
					DataObjectImpl.SetValue(this, FontSizeProperty, __value, null, ref _fontSize);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'FontStyle' property.
		/// </summary>
		public FontStyle FontStyle
		{
			get
			{
				return _fontStyle;
			}
			
			set
			{
				FontStyle __value = value;
				if (_fontStyle != __value)
				{
					DataObjectImpl.SetValue(this, FontStyleProperty, __value, null, ref _fontStyle);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'FontWeight' property.
		/// </summary>
		public FontWeight FontWeight
		{
			get
			{
				return _fontWeight;
			}
			
			set
			{
				FontWeight __value = value;
				if (_fontWeight != __value)
				{
					DataObjectImpl.SetValue(this, FontWeightProperty, __value, null, ref _fontWeight);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'TextDecoration' property.
		/// </summary>
		public TextDecoration TextDecoration
		{
			get
			{
				return _textDecoration;
			}
			
			set
			{
				TextDecoration __value = value;
				if (_textDecoration != __value)
				{
					DataObjectImpl.SetValue(this, TextDecorationProperty, __value, null, ref _textDecoration);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'VerticalTextAlignment' property.
		/// </summary>
		public VerticalAlign VerticalTextAlignment
		{
			get
			{
				return _verticalTextAlignment;
			}
			
			set
			{
				VerticalAlign __value = value;
				if (_verticalTextAlignment != __value)
				{
					DataObjectImpl.SetValue(this, VerticalTextAlignmentProperty, __value, null, ref _verticalTextAlignment);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'HorizontalTextAlignment' property.
		/// </summary>
		public TextAlign HorizontalTextAlignment
		{
			get
			{
				return _horizontalTextAlignment;
			}
			
			set
			{
				TextAlign __value = value;
				if (_horizontalTextAlignment != __value)
				{
					DataObjectImpl.SetValue(this, HorizontalTextAlignmentProperty, __value, null, ref _horizontalTextAlignment);
				}
			}
		}

		/// <summary>
		/// Gets or sets the value for the 'RelatedLabel' property.
		/// </summary>
		public Infragistics.Reports.Label RelatedLabel
		{
			get
			{
				return _relatedLabel;
			}
			
			set
			{
				Infragistics.Reports.Label __value = value;
				if ((object)_relatedLabel != (object)__value)
				{
					DataObjectImpl.SetDataObjectValue(this, RelatedLabelProperty, __value, null, ref _relatedLabel);
				}
			}
		}
		#endregion
	}
}

using System;
using Infragistics.Models.Data;
using System.CodeDom.Compiler;
using Infragistics.Models.Data.Serialization;
using System.Windows.Media;
using Infragistics.Controls.Charts;
using System.IO;
using System.Windows;

namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Image : ReportItem
	{
		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports.Instance", "Image", DataTypeKind.Value, typeof(Image), typeof(Infragistics.Reports.Instance.ReportItem), null, (t) => { return new Infragistics.Reports.Instance.Image(); }, LoadTypeMembers, null);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty MimeTypeProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "MimeType",
		    typeof(string), string.Empty,
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty ImageNameProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ImageName",
		    typeof(string), string.Empty,
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty ImageUrlProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ImageUrl",
		    typeof(string), string.Empty,
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty ImageBytesProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ImageBytes",
		    typeof(byte[]), null,
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty BackgroundProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Background",
		    ColorDataType.Instance, default(Color),
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty BorderColorProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "BorderColor",
		    ColorDataType.Instance, default(Color),
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty BorderThicknessProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "BorderThickness",
		    ThicknessDataType.Instance, default(Thickness),
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty PaddingProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Padding",
		    ThicknessDataType.Instance, default(Thickness),
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty SizingProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Sizing",
		    ImageSizingDataType.Instance, 0,
		    Infragistics.Models.Data.DataPropertyFlags.None);
		/// <summary>Provides static information about a property definition for properties on the Infragistics.Reports.Instance.Image type.</summary>
		public static readonly Infragistics.Models.Data.DataProperty RelatedImageProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "RelatedImage",
		    typeof(Infragistics.Reports.Image), null,
		    Infragistics.Models.Data.DataPropertyFlags.OptOutOfSerialization | Infragistics.Models.Data.DataPropertyFlags.Reference);
		private string _mimeType;
		private string _imageName;
		private string _imageUrl;
		private byte[] _imageBytes;
		private Color _background;
		private Color _borderColor;
		private Thickness _borderThickness;
		private Thickness _padding;
		private Infragistics.Reports.ImageSizing _sizing;
		private Infragistics.Reports.Image _relatedImage;
		public Image(Infragistics.Reports.Image imageDef)
		{
			this.RelatedImage = imageDef;
			this.ImageName = imageDef.ImageName;
			this.ImageUrl = imageDef.ImageUrl;
			this.MimeType = imageDef.MimeType;
			this.Visible = imageDef.Visible;
			this.Background = imageDef.Background;
			this.BorderColor = imageDef.BorderColor;
			this.BorderThickness = imageDef.BorderThickness;
			this.Padding = imageDef.Padding;
			this.Sizing = imageDef.Sizing;
		}
		public override Infragistics.Reports.ReportItem RelatedReportItem { get { return _relatedImage; } }
		public override ReportItem CreateNewEmptyReportItemBasedOn() 
		{
			var newItem = new Image(this.RelatedImage)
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
				Sizing = this.Sizing,
				BelongsToPageHeader = this.BelongsToPageHeader,
				BelongsToPageFooter = this.BelongsToPageFooter,
				RequiresPostProcessing = this.RequiresPostProcessing,
				IsSearchable = this.IsSearchable,
				SplittedItem = this.SplittedItem,
				Continuation = this.Continuation,
				MimeType = this.MimeType,
				ImageName = this.ImageName,
				ImageUrl = this.ImageUrl,
				ImageBytes = this.ImageBytes,
			};
			return newItem;
		}
		public override void Process(IPostProcessor visitor) 
		{
			visitor.PostProcessReportItem(this);
		}
		internal bool HasImageSet { get { return !string.IsNullOrEmpty(this.ImageUrl) || !string.IsNullOrEmpty(this.ImageName) || this.ImageBytes != null; } }
		public Image()
		{
			this.Initialize();
		}
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 10;
			collection.Add(MimeTypeProperty);
			collection.Add(ImageNameProperty);
			collection.Add(ImageUrlProperty);
			collection.Add(ImageBytesProperty);
			collection.Add(BackgroundProperty);
			collection.Add(BorderColorProperty);
			collection.Add(BorderThicknessProperty);
			collection.Add(PaddingProperty);
			collection.Add(SizingProperty);
			collection.Add(RelatedImageProperty);
		}
		public override Infragistics.Models.Data.DataType GetDataType()
		{
			return DataTypeInstance;
		}
		protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
		{
			writer.WriteString(MimeTypeProperty, _mimeType);
			writer.WriteString(ImageNameProperty, _imageName);
			writer.WriteString(ImageUrlProperty, _imageUrl);
			writer.WriteObject(ImageBytesProperty, _imageBytes);
			writer.WriteObject(BackgroundProperty, _background);
			writer.WriteObject(BorderColorProperty, _borderColor);
			writer.WriteObject(BorderThicknessProperty, _borderThickness);
			writer.WriteObject(PaddingProperty, _padding);
			writer.WriteEnum(SizingProperty, (int)_sizing, ImageSizingDataType.Instance.Flags);
			writer.WriteObject(RelatedImageProperty, _relatedImage);
			base.WriteValues(writer);
		}
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 6:
					if ((object)prop == SizingProperty) { return this.Sizing; }
					break;
				case 7:
					if ((object)prop == PaddingProperty) { return this.Padding; }
					break;
				case 8:
					if ((object)prop == MimeTypeProperty) { return this.MimeType; }
					if ((object)prop == ImageUrlProperty) { return this.ImageUrl; }
					break;
				case 9:
					if ((object)prop == ImageNameProperty) { return this.ImageName; }
					break;
				case 10:
					if ((object)prop == ImageBytesProperty) { return this.ImageBytes; }
					if ((object)prop == BackgroundProperty) { return this.Background; }
					break;
				case 11:
					if ((object)prop == BorderColorProperty) { return this.BorderColor; }
					break;
				case 12:
					if ((object)prop == RelatedImageProperty) { return this.RelatedImage; }
					break;
				case 15:
					if ((object)prop == BorderThicknessProperty) { return this.BorderThickness; }
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 6:
					if ((object)prop == SizingProperty) { this.Sizing = (Infragistics.Reports.ImageSizing)value; return; }
					break;
				case 7:
					if ((object)prop == PaddingProperty) { this.Padding = (Thickness)value; return; }
					break;
				case 8:
					if ((object)prop == MimeTypeProperty) { this.MimeType = (string)value; return; }
					if ((object)prop == ImageUrlProperty) { this.ImageUrl = (string)value; return; }
					break;
				case 9:
					if ((object)prop == ImageNameProperty) { this.ImageName = (string)value; return; }
					break;
				case 10:
					if ((object)prop == ImageBytesProperty) { this.ImageBytes = (byte[])value; return; }
					if ((object)prop == BackgroundProperty) { this.Background = (Color)value; return; }
					break;
				case 11:
					if ((object)prop == BorderColorProperty) { this.BorderColor = (Color)value; return; }
					break;
				case 12:
					if ((object)prop == RelatedImageProperty) { this.RelatedImage = (Infragistics.Reports.Image)value; return; }
					break;
				case 15:
					if ((object)prop == BorderThicknessProperty) { this.BorderThickness = (Thickness)value; return; }
					break;
			}
			base.SetValue(prop, value);
		}
		private void Initialize()
		{
			this.MimeType = string.Empty;
			this.ImageName = string.Empty;
			this.ImageUrl = string.Empty;
		}
		public string MimeType
		{
			get { return _mimeType; }
			set
			{
				if (_mimeType != value)
				{
					DataObjectImpl.ValidateStringValue(value, "MimeType");
					this.SetValue(MimeTypeProperty, value, null, ref _mimeType);
				}
			}
		}
		public string ImageName
		{
			get { return _imageName; }
			set
			{
				if (_imageName != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ImageName");
					this.SetValue(ImageNameProperty, value, null, ref _imageName);
				}
			}
		}
		public string ImageUrl
		{
			get { return _imageUrl; }
			set
			{
				if (_imageUrl != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ImageUrl");
					this.SetValue(ImageUrlProperty, value, null, ref _imageUrl);
				}
			}
		}
		public byte[] ImageBytes
		{
			get { return _imageBytes; }
			set
			{
				if (_imageBytes != value)
				{
					this.SetValue(ImageBytesProperty, value, null, ref _imageBytes);
				}
			}
		}
		public Color Background
		{
			get { return _background; }
			set
			{
				if (_background != value)
				{
					this.SetValue(BackgroundProperty, value, null, ref _background);
				}
			}
		}
		public Color BorderColor
		{
			get { return _borderColor; }
			set
			{
				if (_borderColor != value)
				{
					this.SetValue(BorderColorProperty, value, null, ref _borderColor);
				}
			}
		}
		public Thickness BorderThickness
		{
			get { return _borderThickness; }
			set
			{
				if (_borderThickness != value)
				{
					this.SetValue(BorderThicknessProperty, value, null, ref _borderThickness);
				}
			}
		}
		public Thickness Padding
		{
			get { return _padding; }
			set
			{
				if (_padding != value)
				{
					this.SetValue(PaddingProperty, value, null, ref _padding);
				}
			}
		}
		public Infragistics.Reports.ImageSizing Sizing
		{
			get { return _sizing; }
			set
			{
				if (_sizing != value)
				{
					this.SetValue(SizingProperty, value, null, ref _sizing);
				}
			}
		}
		public Infragistics.Reports.Image RelatedImage
		{
			get { return _relatedImage; }
			set
			{
				if (_relatedImage != value)
				{
					this.SetValue(RelatedImageProperty, value, null, ref _relatedImage);
				}
			}
		}
	}
}

using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Reports
{

	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
	internal class Image : ReportItem
	{


		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Image", (DataTypeKind)1, typeof(Image), typeof(ReportItem), (Type[])null, new Func<DataType, object>(
			(t) =>
			{
				return new Image();
			}
		), new Action<DataType, DataCollection<DataMember>>(LoadTypeMembers), null);

		public static readonly DataProperty MimeTypeProperty = DataProperty.Create(Image.DataTypeInstance, "MimeType", typeof(string), (object)"", DataPropertyFlags.None);

		public static readonly DataProperty SizingProperty = DataProperty.Create(Image.DataTypeInstance, "Sizing", ImageSizingDataType.Instance, (object)0, DataPropertyFlags.None);
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 9;
			collection.Add(MimeTypeProperty);
			collection.Add(SizingProperty);
			collection.Add(BorderThicknessProperty);
			collection.Add(BorderColorProperty);
			collection.Add(BackgroundProperty);
			collection.Add(PaddingProperty);
			collection.Add(ImageNameProperty);
			collection.Add(ImageUrlProperty);
			collection.Add(KeepTogetherProperty);
		}



		public override DataType GetDataType()
		{
			return Image.DataTypeInstance;
		}

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteString(Image.MimeTypeProperty, this._mimeType);
			writer.WriteEnum(Image.SizingProperty, (int)this._sizing, ImageSizingDataType.Instance.Flags);
			writer.WriteObject(Image.BorderThicknessProperty, this._borderThickness);
			writer.WriteObject(Image.BorderColorProperty, this._borderColor);
			writer.WriteObject(Image.BackgroundProperty, this._background);
			writer.WriteObject(Image.PaddingProperty, this._padding);
			writer.WriteString(Image.ImageNameProperty, this._imageName);
			writer.WriteString(Image.ImageUrlProperty, this._imageUrl);
			writer.WriteBool(Image.KeepTogetherProperty, this._keepTogether);

			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 6:
					if (prop == Image.SizingProperty) return this.Sizing;

					break;
				case 7:
					if (prop == Image.PaddingProperty) return this.Padding;

					break;
				case 8:
					if (prop == Image.MimeTypeProperty) return this.MimeType;
					if (prop == Image.ImageUrlProperty) return this.ImageUrl;

					break;
				case 9:
					if (prop == Image.ImageNameProperty) return this.ImageName;

					break;
				case 10:
					if (prop == Image.BackgroundProperty) return this.Background;

					break;
				case 11:
					if (prop == Image.BorderColorProperty) return this.BorderColor;

					break;
				case 12:
					if (prop == Image.KeepTogetherProperty) return this.KeepTogether;

					break;
				case 15:
					if (prop == Image.BorderThicknessProperty) return this.BorderThickness;

					break;
			}

			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 6:
					if (prop == Image.SizingProperty) { this.Sizing = (ImageSizing)value; return; }
					break;
				case 7:
					if (prop == Image.PaddingProperty) { this.Padding = (Thickness)value; return; }
					break;
				case 8:
					if (prop == Image.MimeTypeProperty) { this.MimeType = (string)value; return; }
					if (prop == Image.ImageUrlProperty) { this.ImageUrl = (string)value; return; }
					break;
				case 9:
					if (prop == Image.ImageNameProperty) { this.ImageName = (string)value; return; }
					break;
				case 10:
					if (prop == Image.BackgroundProperty) { this.Background = (Color)value; return; }
					break;
				case 11:
					if (prop == Image.BorderColorProperty) { this.BorderColor = (Color)value; return; }
					break;
				case 12:
					if (prop == Image.KeepTogetherProperty) { this.KeepTogether = (bool)value; return; }
					break;
				case 15:
					if (prop == Image.BorderThicknessProperty) { this.BorderThickness = (Thickness)value; return; }
					break;
			}

			base.SetValue(prop, value);
		}



		string _mimeType;

		ImageSizing _sizing;

		Thickness _borderThickness;

		Color _borderColor;

		Color _background;

		Thickness _padding;

		public string MimeType
		{
			get { return this._mimeType; }
			set
			{
				if (this._mimeType != value)
				{
					DataObjectImpl.ValidateStringValue(value, "MimeType");
					DataObjectImpl.SetValue<string>(this, MimeTypeProperty, value, null, ref this._mimeType);
				}
			}
		}

		public ImageSizing Sizing
		{
			get { return this._sizing; }
			set
			{
				if (this._sizing != value)
				{
					DataObjectImpl.SetValue<ImageSizing>(this, SizingProperty, value, null, ref this._sizing);
				}
			}
		}

		[ModelPropertyValidator(typeof(NotNegativeThicknessValidator))]
		public Thickness BorderThickness
		{
			get { return this._borderThickness; }
			set
			{
				if (this._borderThickness != value)
				{
					DataObjectImpl.SetValue<Thickness>(this, BorderThicknessProperty, value, null, ref this._borderThickness);
				}
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color BorderColor
		{
			get { return this._borderColor; }
			set
			{
				if (this._borderColor != value)
				{
					DataObjectImpl.SetValue<Color>(this, BorderColorProperty, value, null, ref this._borderColor);
				}
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Background
		{
			get { return this._background; }
			set
			{
				if (this._background != value)
				{
					DataObjectImpl.SetValue<Color>(this, BackgroundProperty, value, null, ref this._background);
				}
			}
		}

		[ModelPropertyValidator(typeof(NotNegativeThicknessValidator))]
		public Thickness Padding
		{
			get { return this._padding; }
			set
			{
				if (this._padding != value)
				{
					DataObjectImpl.SetValue<Thickness>(this, PaddingProperty, value, null, ref this._padding);
				}
			}
		}

		

		public Image()
		{
			Initialize();
			OnInitialized();
		}

		internal void SetImageNameBinding(string bindingExpression)
		{
			this.Bindings.RemoveWhere(b =>
				b.Target.Equals(Instance.Image.ImageBytesProperty.Name) ||
				b.Target.Equals(ImageNameProperty.Name) ||
				b.Target.Equals(ImageUrlProperty.Name)
				);

			if (bindingExpression != null && bindingExpression.Trim().StartsWith("="))
			{
				this.AddBinding(bindingExpression, Instance.Image.ImageBytesProperty.Name);
			}

			this.ImageName = bindingExpression;
			this.ImageUrl = string.Empty;
		}

		internal void SetImageUrlBinding(string bindingExpression)
		{
			this.Bindings.RemoveWhere(b =>
				b.Target.Equals(Instance.Image.ImageBytesProperty.Name) ||
				b.Target.Equals(ImageNameProperty.Name) ||
				b.Target.Equals(ImageUrlProperty.Name)
				);

			if (bindingExpression != null && bindingExpression.Trim().StartsWith("="))
			{
				this.AddBinding(bindingExpression, ImageUrlProperty.Name);
			}

			this.ImageUrl = bindingExpression;
			this.ImageName = string.Empty;
		}

		private void OnInitialized()
		{
			this.ImageUrl = string.Empty;
			this.ImageName = string.Empty;
			this.Background = new Color("LightGray");
			this.BorderColor = new Color("Gray");
			this.Sizing = ImageSizing.FitProportional;
			this.BorderThickness = new Thickness(new Measure(1.0, Unit.Pixels));
		}


		string _imageName;

		string _imageUrl;

		bool _keepTogether;

		void Initialize()
		{
			this.MimeType = String.Empty;
			this.ImageName = String.Empty;
			this.ImageUrl = String.Empty;
			this.KeepTogether = true;
		}

		public string ImageName
		{
			get { return this._imageName; }
			set
			{
				if (this._imageName != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ImageName");
					DataObjectImpl.SetValue<string>(this, ImageNameProperty, value, null, ref this._imageName);
				}
			}
		}

		public string ImageUrl
		{
			get { return this._imageUrl; }
			set
			{
				if (this._imageUrl != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ImageUrl");
					DataObjectImpl.SetValue<string>(this, ImageUrlProperty, value, null, ref this._imageUrl);
				}
			}
		}

		public bool KeepTogether
		{
			get { return this._keepTogether; }
			set
			{
				if (this._keepTogether != value)
				{
					DataObjectImpl.SetValue<bool>(this, KeepTogetherProperty, value, null, ref this._keepTogether);
				}
			}
		}

		#region Model serialization implementation

		public static readonly DataProperty BorderThicknessProperty = DataProperty.Create(Image.DataTypeInstance, "BorderThickness", ThicknessDataType.Instance, default(Thickness), DataPropertyFlags.None);

		public static readonly DataProperty BorderColorProperty = DataProperty.Create(Image.DataTypeInstance, "BorderColor", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

		public static readonly DataProperty BackgroundProperty = DataProperty.Create(Image.DataTypeInstance, "Background", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

		public static readonly DataProperty PaddingProperty = DataProperty.Create(Image.DataTypeInstance, "Padding", ThicknessDataType.Instance, default(Thickness), DataPropertyFlags.None);

		public static readonly DataProperty ImageNameProperty = DataProperty.Create(Image.DataTypeInstance, "ImageName", typeof(string), (object)"", DataPropertyFlags.None);

		public static readonly DataProperty ImageUrlProperty = DataProperty.Create(Image.DataTypeInstance, "ImageUrl", typeof(string), (object)"", DataPropertyFlags.None);

		public static readonly DataProperty KeepTogetherProperty = DataProperty.Create(Image.DataTypeInstance, "KeepTogether", typeof(bool), (object)true, DataPropertyFlags.None);

		void AddBinding(string bindingExpression, string newTarget)
		{
			var binding = new Binding() { Mode = BindingMode.OnlyOnce, Source = bindingExpression, Target = newTarget };
			this.Bindings.Add(binding);
		}

		#endregion Model serialization implementation
	}
}

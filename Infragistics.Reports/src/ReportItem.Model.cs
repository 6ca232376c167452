/*
 * Holds the values every report item shares and exposes them as properties that validate strings,
 * ignore unchanged values and record changes through DataObjectImpl with the matching descriptor.
 * CustomProperties and Bindings are created on first read and registered through
 * NotifyCollectionCreated. Width and Height also pass change callbacks and carry a
 * PositiveMeasureValidator attribute.
 */
namespace Infragistics.Reports
{
    using Infragistics.Models.Data;
    using System.CodeDom.Compiler;

	partial class ReportItem
	{
		string _name;
		string _toolTip;
		DataCollection<CustomProperty> _customProperties;
		string _dataElementName;
		int _zIndex;
		bool _visible;
		Measure _left;
		Measure _top;
		Measure _width;
		Measure _height;
		DataCollection<Binding> _bindings;
		ValidationState _validationState;

		/// <summary>
		/// This method is private to ReportItem, so it is separate from Chart's Initialize of the
		/// same name. Assigning through the setters matters here: the string fields start null, so
		/// each null-to-empty change is validated and stored through DataObjectImpl, and Visible
		/// moves from false to true.
		/// </summary>
		void Initialize()
		{
			this.Name = string.Empty;
			this.ToolTip = string.Empty;
			this.DataElementName = string.Empty;
			this.Visible = true;
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Strings compare by value, and this check runs before validation, so assigning
				// the current value skips ValidateStringValue.
				if (_name != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Name");
					DataObjectImpl.SetValue(this, NameProperty, value, ref _name);
				}
			}
		}

		public string ToolTip
		{
			get
			{
				return _toolTip;
			}
			set
			{
				if (_toolTip != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ToolTip");
					DataObjectImpl.SetValue(this, ToolTipProperty, value, ref _toolTip);
				}
			}
		}

		public DataCollection<CustomProperty> CustomProperties
		{
			get
			{
				if (_customProperties == null)
				{
					_customProperties = new DataCollection<CustomProperty>(this, CustomPropertiesProperty);
					DataObjectImpl.NotifyCollectionCreated(this, CustomPropertiesProperty, _customProperties);
				}
				return _customProperties;
			}
		}

		public string DataElementName
		{
			get
			{
				return _dataElementName;
			}
			set
			{
				if (_dataElementName != value)
				{
					DataObjectImpl.ValidateStringValue(value, "DataElementName");
					DataObjectImpl.SetValue(this, DataElementNameProperty, value, ref _dataElementName);
				}
			}
		}

		public int ZIndex
		{
			get
			{
				return _zIndex;
			}
			set
			{
				if (_zIndex != value)
				{
					DataObjectImpl.SetValue(this, ZIndexProperty, value, ref _zIndex);
				}
			}
		}

		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				if (_visible != value)
				{
					DataObjectImpl.SetValue(this, VisibleProperty, value, ref _visible);
				}
			}
		}

		public Measure Left
		{
			get
			{
				return _left;
			}
			set
			{
				// Measure comparison uses its != operator, so assigning an equal measure skips the
				// SetValue call.
				if (_left != value)
				{
					DataObjectImpl.SetValue(this, LeftProperty, value, ref _left);
				}
			}
		}

		public Measure Top
		{
			get
			{
				return _top;
			}
			set
			{
				if (_top != value)
				{
					DataObjectImpl.SetValue(this, TopProperty, value, ref _top);
				}
			}
		}

		[ModelPropertyValidator(typeof(PositiveMeasureValidator))]
		public Measure Width
		{
			get
			{
				return _width;
			}
			set
			{
				if (_width != value)
				{
					// Unlike Left and Top, a change here also hands OnWidthPropertyChanged to
					// SetValue. Height does the same with its own callback.
					DataObjectImpl.SetValue(this, WidthProperty, value, this.OnWidthPropertyChanged, ref _width);
				}
			}
		}

		[ModelPropertyValidator(typeof(PositiveMeasureValidator))]
		public Measure Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (_height != value)
				{
					DataObjectImpl.SetValue(this, HeightProperty, value, this.OnHeightPropertyChanged, ref _height);
				}
			}
		}

		public DataCollection<Binding> Bindings
		{
			get
			{
				if (_bindings == null)
				{
					_bindings = new DataCollection<Binding>(this, BindingsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, BindingsProperty, _bindings);
				}
				return _bindings;
			}
		}

		public ValidationState ValidationState
		{
			get
			{
				return _validationState;
			}
			set
			{
				// This is a reference comparison, as for Chart's Legend: only a different instance
				// counts as a change.
				if ((object)_validationState != (object)value)
				{
					DataObjectImpl.SetDataObjectValue(this, ValidationStateProperty, value, ref _validationState);
				}
			}
		}
    }
}

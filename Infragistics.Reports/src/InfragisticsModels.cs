using Infragistics.Models.Data;
using Infragistics.Reports;
using Infragistics.Models.Data.Serialization;
using System.CodeDom.Compiler;
using System;
using System.ComponentModel;
using Infragistics.Reports.Expressions;





namespace Infragistics.Reports {
    #region LegendItem
    #region LegendItem
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class LegendItem : DataObject {
        #region DataType
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "LegendItem", DataTypeKind.Object, typeof(LegendItem), typeof(DataObject), null, delegate(DataType t) {
            return new LegendItem();
        }, LoadTypeMembers, null);
        #endregion
        #region Members
        private int _strokeThickness;
        public int StrokeThickness {
            get { return _strokeThickness; }
            set {
                if (_strokeThickness == value) { return; }
                this.SetValue<int>(StrokeThicknessProperty, value, delegate { this.OnStrokeThicknessChanged(); }, ref _strokeThickness);
            }
        }
        public static readonly DataProperty StrokeThicknessProperty = DataProperty.Create(DataTypeInstance, "StrokeThickness", typeof(int), default(int), DataPropertyFlags.None);
        private string _text;
        public string Text {
            get { return _text; }
            set {
                if (_text == value) { return; }
                global::Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Text");
                this.SetValue<string>(TextProperty, value, default(System.Action<string, string>), ref _text);
            }
        }
        public static readonly DataProperty TextProperty = DataProperty.Create(DataTypeInstance, "Text", typeof(string), string.Empty, DataPropertyFlags.None);
        private string _fill;
        public string Fill {
            get { return _fill; }
            set {
                if (_fill == value) { return; }
                global::Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Fill");
                this.SetValue<string>(FillProperty, value, delegate { this.OnFillChanged(); }, ref _fill);
            }
        }
        public static readonly DataProperty FillProperty = DataProperty.Create(DataTypeInstance, "Fill", typeof(string), string.Empty, DataPropertyFlags.None);
        private string _stroke;
        public string Stroke {
            get { return _stroke; }
            set {
                if (_stroke == value) { return; }
                global::Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Stroke");
                this.SetValue<string>(StrokeProperty, value, delegate { this.OnStrokeChanged(); }, ref _stroke);
            }
        }
        public static readonly DataProperty StrokeProperty = DataProperty.Create(DataTypeInstance, "Stroke", typeof(string), string.Empty, DataPropertyFlags.None);
        #endregion
        #region Ctor
        public LegendItem() {
            Initialize();
        }
        #endregion
        #region RegisterMembers
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection) {
            collection.Capacity = 4;
            collection.Add(StrokeThicknessProperty);
            collection.Add(TextProperty);
            collection.Add(FillProperty);
            collection.Add(StrokeProperty);
        }
        #endregion
        #region Instance
        #region ToString
        public override string ToString() {
            return "Legend";
        }
        #endregion
        public override DataType GetDataType() {
            return LegendItem.DataTypeInstance;
        }
        #region WriteValues
        protected override void WriteValues(IDataPropertyWriter writer) {
            // Write Non-Transient Value Types
            writer.WriteInt(StrokeThicknessProperty, _strokeThickness);
            writer.WriteString(TextProperty, _text);
            writer.WriteString(FillProperty, _fill);
            writer.WriteString(StrokeProperty, _stroke);
            base.WriteValues(writer);
        }
        #endregion
        #region GetValue
        protected override object GetValue(DataProperty prop, bool createDefaultInstance) {
            switch (prop.Name) {
                case "Fill":
                    return this.Fill;
                case "Stroke":
                    return this.Stroke;
                case "StrokeThickness":
                    return this.StrokeThickness;
                case "Text":
                    return this.Text;
            }
            return base.GetValue(prop, createDefaultInstance);
        }
        #endregion
        #region SetValue
        protected override void SetValue(DataProperty prop, object value) {
            switch (prop.Name) {
                case "Fill":
                    this.Fill = (string)value;
                    return;
                case "Stroke":
                    this.Stroke = (string)value;
                    return;
                case "StrokeThickness":
                    this.StrokeThickness = (int)value;
                    return;
                case "Text":
                    this.Text = (string)value;
                    return;
            }
            base.SetValue(prop, value);
        }
        #endregion
        private void Initialize() {
            Text = string.Empty;
            Fill = string.Empty;
            Stroke = string.Empty;
        }
        partial void OnStrokeThicknessChanged();
        partial void OnFillChanged();
        partial void OnStrokeChanged();
        #endregion
    }
    #endregion
    #endregion
    #region LineSeries
    #region LineSeries
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class LineSeries : Series {
        #region DataType
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "LineSeries", DataTypeKind.Object, typeof(LineSeries), typeof(Series), null, delegate(DataType t) {
            return new LineSeries();
        }, LoadTypeMembers, null);
        #endregion
        #region Members
        private Measure _thickness;
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        public Measure Thickness {
            get { return _thickness; }
            set {
                if (_thickness == value) { return; }
                this.SetValue<Measure>(ThicknessProperty, value, delegate { this.OnThicknessChanged(); }, ref _thickness);
            }
        }
        public static readonly DataProperty ThicknessProperty = DataProperty.Create(DataTypeInstance, "Thickness", MeasureDataType.Instance, Series.DefaultThickness, DataPropertyFlags.None);
        private string _valueMemberPath;
        public string ValueMemberPath {
            get { return _valueMemberPath; }
            set {
                if (_valueMemberPath == value) { return; }
                global::Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "ValueMemberPath");
                this.SetValue<string>(ValueMemberPathProperty, value, default(System.Action<string, string>), ref _valueMemberPath);
            }
        }
        public static readonly DataProperty ValueMemberPathProperty = DataProperty.Create(DataTypeInstance, "ValueMemberPath", typeof(string), string.Empty, DataPropertyFlags.None);
        #endregion
        #region Ctor
        public LineSeries() {
            Initialize();
        }
        #endregion
        #region RegisterMembers
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection) {
            collection.Capacity = 2;
            collection.Add(ThicknessProperty);
            collection.Add(ValueMemberPathProperty);
        }
        #endregion
        #region Instance
        public override DataType GetDataType() {
            return LineSeries.DataTypeInstance;
        }
        #region WriteValues
        protected override void WriteValues(IDataPropertyWriter writer) {
            // Write Non-Transient Value Types
            writer.WriteObject(ThicknessProperty, _thickness);
            writer.WriteString(ValueMemberPathProperty, _valueMemberPath);
            base.WriteValues(writer);
        }
        #endregion
        #region GetValue
        protected override object GetValue(DataProperty prop, bool createDefaultInstance) {
            switch (prop.Name) {
                case "Thickness":
                    return this.Thickness;
                case "ValueMemberPath":
                    return this.ValueMemberPath;
            }
            return base.GetValue(prop, createDefaultInstance);
        }
        #endregion
        #region SetValue
        protected override void SetValue(DataProperty prop, object value) {
            switch (prop.Name) {
                case "Thickness":
                    this.Thickness = (Measure)value;
                    return;
                case "ValueMemberPath":
                    this.ValueMemberPath = (string)value;
                    return;
            }
            base.SetValue(prop, value);
        }
        #endregion
        private void Initialize() {
            this.Thickness = Series.DefaultThickness;
            ValueMemberPath = string.Empty;
        }
        partial void OnThicknessChanged();
        #endregion
    }
    #endregion
    #endregion
    #region Margin
    #region Margin
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    [TypeConverter(typeof(MarginConverter))]
    internal partial class Margin : DataObject {
        #region DataType
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Margin", DataTypeKind.Object, typeof(Margin), typeof(DataObject), null, delegate(DataType t) {
            return new Margin();
        }, LoadTypeMembers, null);
        #endregion
        #region Members
        private Measure _top;
        [ModelPropertyValidator(typeof(MarginHeightValidator))]
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        [TypeConverter(typeof(RegionMeasureConverter))]
        public Measure Top {
            get { return _top; }
            set {
                if (_top == value) { return; }
                this.SetValue<Measure>(TopProperty, value, delegate { this.OnTopChanged(); }, ref _top);
            }
        }
        public static readonly DataProperty TopProperty = DataProperty.Create(DataTypeInstance, "Top", MeasureDataType.Instance, new Measure(), DataPropertyFlags.None);
        private Measure _left;
        [ModelPropertyValidator(typeof(MarginWidthValidator))]
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        [TypeConverter(typeof(RegionMeasureConverter))]
        public Measure Left {
            get { return _left; }
            set {
                if (_left == value) { return; }
                this.SetValue<Measure>(LeftProperty, value, delegate { this.OnLeftChanged(); }, ref _left);
            }
        }
        public static readonly DataProperty LeftProperty = DataProperty.Create(DataTypeInstance, "Left", MeasureDataType.Instance, new Measure(), DataPropertyFlags.None);
        private Measure _right;
        [ModelPropertyValidator(typeof(MarginWidthValidator))]
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        [TypeConverter(typeof(RegionMeasureConverter))]
        public Measure Right {
            get { return _right; }
            set {
                if (_right == value) { return; }
                this.SetValue<Measure>(RightProperty, value, delegate { this.OnRightChanged(); }, ref _right);
            }
        }
        public static readonly DataProperty RightProperty = DataProperty.Create(DataTypeInstance, "Right", MeasureDataType.Instance, new Measure(), DataPropertyFlags.None);
        private Measure _bottom;
        [ModelPropertyValidator(typeof(MarginHeightValidator))]
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        [TypeConverter(typeof(RegionMeasureConverter))]
        public Measure Bottom {
            get { return _bottom; }
            set {
                if (_bottom == value) { return; }
                this.SetValue<Measure>(BottomProperty, value, delegate { this.OnBottomChanged(); }, ref _bottom);
            }
        }
        public static readonly DataProperty BottomProperty = DataProperty.Create(DataTypeInstance, "Bottom", MeasureDataType.Instance, new Measure(), DataPropertyFlags.None);
        private bool _mirrored;
        public bool Mirrored {
            get { return _mirrored; }
            set {
                if (_mirrored == value) { return; }
                this.SetValue<bool>(MirroredProperty, value, delegate { this.OnMirroredChanged(); }, ref _mirrored);
            }
        }
        public static readonly DataProperty MirroredProperty = DataProperty.Create(DataTypeInstance, "Mirrored", typeof(bool), default(bool), DataPropertyFlags.None);
        #endregion
        #region RegisterMembers
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection) {
            collection.Capacity = 5;
            collection.Add(TopProperty);
            collection.Add(LeftProperty);
            collection.Add(RightProperty);
            collection.Add(BottomProperty);
            collection.Add(MirroredProperty);
        }
        #endregion
        #region Instance
        public override DataType GetDataType() {
            return Margin.DataTypeInstance;
        }
        #region WriteValues
        protected override void WriteValues(IDataPropertyWriter writer) {
            // Write Non-Transient Value Types
            writer.WriteObject(TopProperty, _top);
            writer.WriteObject(LeftProperty, _left);
            writer.WriteObject(RightProperty, _right);
            writer.WriteObject(BottomProperty, _bottom);
            writer.WriteBool(MirroredProperty, _mirrored);
            base.WriteValues(writer);
        }
        #endregion
        #region GetValue
        protected override object GetValue(DataProperty prop, bool createDefaultInstance) {
            switch (prop.Name) {
                case "Bottom":
                    return this.Bottom;
                case "Left":
                    return this.Left;
                case "Mirrored":
                    return this.Mirrored;
                case "Right":
                    return this.Right;
                case "Top":
                    return this.Top;
            }
            return base.GetValue(prop, createDefaultInstance);
        }
        #endregion
        #region SetValue
        protected override void SetValue(DataProperty prop, object value) {
            switch (prop.Name) {
                case "Bottom":
                    this.Bottom = (Measure)value;
                    return;
                case "Left":
                    this.Left = (Measure)value;
                    return;
                case "Mirrored":
                    this.Mirrored = (bool)value;
                    return;
                case "Right":
                    this.Right = (Measure)value;
                    return;
                case "Top":
                    this.Top = (Measure)value;
                    return;
            }
            base.SetValue(prop, value);
        }
        #endregion
        partial void OnTopChanged();
        partial void OnLeftChanged();
        partial void OnRightChanged();
        partial void OnBottomChanged();
        partial void OnMirroredChanged();
        #endregion
    }
    #endregion
    #endregion
}

using Infragistics.Models.Presentation;
using Infragistics.Models.Data.Bindings;
using Infragistics.Models.Data.Bindings.Evaluation;

namespace Infragistics.Controls.Reports {

    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using Infragistics.Models.Data;
    using DataObject = Infragistics.Models.Data.DataObject;
    using Infragistics.Models.Data.Bindings;
    using Infragistics.Models.Data.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute ( "Infragistics.Models.Data.Language", "1.0.0.0" )]
    internal static class ViewerBindings {
        public static readonly DataType DataTypeInstance = new DataType( "Infragistics.Controls.Reports", "ViewerBindings", DataTypeKind.Static, typeof( ViewerBindings ), typeof( DataObject ), null as System.Type[], DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null as DataSerializer );
        
        private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection ) {
            collection.Capacity = 9;
            DataBindings d = new DataBindings( DataTypeInstance, "ReportContent", typeof( Infragistics.Reports.Instance.Report ), typeof( Canvas ), () => ReportContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "PageContent", typeof( Infragistics.Reports.Instance.Page ), typeof( Infragistics.Reports.Controls.ClippingCanvas ), () => PageContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "SectionContent", typeof( Infragistics.Reports.Instance.Section ), typeof( Infragistics.Reports.Controls.ClippingCanvas ), () => SectionContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "LabelContent", typeof( Infragistics.Reports.Instance.Label ), typeof( Infragistics.Controls.Reports.Primitives.LabelControl ), () => LabelContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "TableContent", typeof( Infragistics.Reports.Instance.Table ), typeof( Infragistics.Reports.Controls.CustomTable ), () => TableContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "FieldContent", typeof( Infragistics.Reports.Instance.TableRecordField ), typeof( ContentControl ), () => FieldContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "ChartContent", typeof( Infragistics.Reports.Instance.Chart ), typeof( Infragistics.Controls.Reports.Primitives.ChartView ), () => ChartContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "ImageContent", typeof( Infragistics.Reports.Instance.Image ), typeof( Infragistics.Controls.Reports.Primitives.ImageView ), () => ImageContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
            d = new DataBindings( DataTypeInstance, "HorizontalLineContent", typeof( Infragistics.Reports.Instance.HorizontalLine ), typeof( Infragistics.Reports.Controls.HorizontalLine ), () => HorizontalLineContent );
            DataObjectImpl.SetMetadataCapacity( d, 0 );
            collection.Add( d );
        }

        #region Data Bindings

        private static DataBindingGroup<Infragistics.Reports.Instance.Report, Canvas> _reportContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Report, Canvas> ReportContent {
            get {
                if ( _reportContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[1];
                    _reportContent = new DataBindingGroup<Infragistics.Reports.Instance.Report, Canvas>( d );
                    d[0] = DataBindingDefinition.SourceItems<Infragistics.Reports.Instance.Report, Canvas>(
                        ( o, e ) => e.RegisterDependency( o, "Pages" ).Pages, //get source items
                        ( o, e ) => e.RegisterBoundProperty( e.RegisterDependency( o, "Children" ), null, "Children" ).Children, //get target items
                        DataConverterCatalog.GetConverterInstance( typeof( RenderConverter ) ), null );
                }
                return _reportContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas> _pageContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas> PageContent {
            get {
                if ( _pageContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[6];
                    _pageContent = new DataBindingGroup<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "Width" ).Width, o => o.Width, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Width" ).Width = v, null, null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "Height" ).Height, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "Background" ).Background, o => o.Background, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Background" ).Background = v, null, null );
                    d[3] = DataBindingDefinition.SourceItems<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas>( ( o, e ) => e.RegisterDependency( o, "Sections" ).Sections, ( o, e ) => e.RegisterBoundProperty( e.RegisterDependency( o, "Children" ), null, "Children" ).Children, DataConverterCatalog.GetConverterInstance( typeof( RenderConverter ) ), null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "Width" ).Width, o => o.ClipWidth, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipWidth" ).ClipWidth = v, null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Page, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "Height" ).Height, o => o.ClipHeight, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipHeight" ).ClipHeight = v, null, null );
                }
                return _pageContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas> _sectionContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas> SectionContent {
            get {
                if ( _sectionContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[8];
                    _sectionContent = new DataBindingGroup<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas>( d );
                    d[0] = DataBindingDefinition.SourceItems<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas>( ( o, e ) => e.RegisterDependency( o, "Items" ).Items, ( o, e ) => e.RegisterBoundProperty( e.RegisterDependency( o, "Children" ), null, "Children" ).Children, DataConverterCatalog.GetConverterInstance( typeof( RenderConverter ) ), null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionXInPx" ).PositionXInPx, o => System.Windows.Controls.Canvas.GetLeft( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetLeft( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Left" ), v ), null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionYInPx" ).PositionYInPx, o => System.Windows.Controls.Canvas.GetTop( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetTop( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Top" ), v ), null, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.Width, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Width" ).Width = v, null, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "AdjustedHeight" ).AdjustedHeight, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "AdjustedBackground" ).AdjustedBackground, o => o.Background, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Background" ).Background = v, null, null );
                    d[6] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.ClipWidth, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipWidth" ).ClipWidth = v, null, null );
                    d[7] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Section, Infragistics.Reports.Controls.ClippingCanvas, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "AdjustedHeight" ).AdjustedHeight, o => o.ClipHeight, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipHeight" ).ClipHeight = v, null, null );
                }
                return _sectionContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl> _labelContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl> LabelContent {
            get {
                if ( _labelContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[19];
                    _labelContent = new DataBindingGroup<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionXInPx" ).PositionXInPx, o => System.Windows.Controls.Canvas.GetLeft( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetLeft( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Left" ), v ), null, null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionYInPx" ).PositionYInPx, o => System.Windows.Controls.Canvas.GetTop( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetTop( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Top" ), v ), null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "ZIndex" ).ZIndex, o => System.Windows.Controls.Panel.GetZIndex( o ), ( o, e, v ) => System.Windows.Controls.Panel.SetZIndex( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "ZIndex" ), v ), null, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "HeightInPx" ).HeightInPx, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.Width, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Width" ).Width = v, null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "BorderColor" ).BorderColor, o => o.BorderBrush, ( o, e, v ) => e.RegisterBoundProperty( o, null, "BorderBrush" ).BorderBrush = v, null, null );
                    d[6] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.Thickness, System.Windows.Thickness>( null, null, ( o, e ) => e.RegisterDependency( o, "BorderThickness" ).BorderThickness, o => o.BorderThickness, ( o, e, v ) => e.RegisterBoundProperty( o, null, "BorderThickness" ).BorderThickness = v, null, null );
                    d[7] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "Background" ).Background, o => o.Background, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Background" ).Background = v, null, null );
                    d[8] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, string, string>( null, null, ( o, e ) => e.RegisterDependency( o, "Text" ).Text, o => o.Text, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Text" ).Text = v, null, null );
                    d[9] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "Foreground" ).Foreground, o => o.Foreground, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Foreground" ).Foreground = v, null, null );
                    d[10] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.Measure, double>( null, null, ( o, e ) => e.RegisterDependency( o, "FontSize" ).FontSize, o => o.FontSize, ( o, e, v ) => e.RegisterBoundProperty( o, null, "FontSize" ).FontSize = v, null, null );
                    d[11] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.FontWeight, System.Windows.FontWeight>( null, null, ( o, e ) => e.RegisterDependency( o, "FontWeight" ).FontWeight, o => o.FontWeight, ( o, e, v ) => e.RegisterBoundProperty( o, null, "FontWeight" ).FontWeight = v, null, null );
                    d[12] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.FontStyle, System.Windows.FontStyle>( null, null, ( o, e ) => e.RegisterDependency( o, "FontStyle" ).FontStyle, o => o.FontStyle, ( o, e, v ) => e.RegisterBoundProperty( o, null, "FontStyle" ).FontStyle = v, null, null );
                    d[13] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, string, System.Windows.Media.FontFamily>( null, null, ( o, e ) => e.RegisterDependency( o, "FontFamily" ).FontFamily, o => o.FontFamily, ( o, e, v ) => e.RegisterBoundProperty( o, null, "FontFamily" ).FontFamily = v, null, null );
                    d[14] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.TextAlign, System.Windows.TextAlignment>( null, null, ( o, e ) => e.RegisterDependency( o, "HorizontalTextAlignment" ).HorizontalTextAlignment, o => o.HorizontalTextAlignment, ( o, e, v ) => e.RegisterBoundProperty( o, null, "HorizontalTextAlignment" ).HorizontalTextAlignment = v, null, null );
                    d[15] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.VerticalAlign, System.Windows.VerticalAlignment>( null, null, ( o, e ) => e.RegisterDependency( o, "VerticalTextAlignment" ).VerticalTextAlignment, o => o.VerticalTextAlignment, ( o, e, v ) => e.RegisterBoundProperty( o, null, "VerticalTextAlignment" ).VerticalTextAlignment = v, null, null );
                    d[16] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.TextDecoration, System.Windows.TextDecorationCollection>( null, null, ( o, e ) => e.RegisterDependency( o, "TextDecoration" ).TextDecoration, o => o.TextDecorations, ( o, e, v ) => e.RegisterBoundProperty( o, null, "TextDecorations" ).TextDecorations = v, null, null );
                    d[17] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, Infragistics.Reports.Thickness, System.Windows.Thickness>( null, null, ( o, e ) => e.RegisterDependency( o, "Padding" ).Padding, o => o.Padding, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Padding" ).Padding = v, null, null );
                    d[18] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Label, Infragistics.Controls.Reports.Primitives.LabelControl, System.Windows.Rect, System.Windows.Rect>( null, null, ( o, e ) => e.RegisterDependency( o, "ClipRect" ).ClipRect, o => o.ClipRectangle, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipRectangle" ).ClipRectangle = v, null, null );
                }
                return _labelContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable> _tableContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable> TableContent {
            get {
                if ( _tableContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[11];
                    _tableContent = new DataBindingGroup<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionXInPx" ).PositionXInPx, o => System.Windows.Controls.Canvas.GetLeft( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetLeft( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Left" ), v ), null, null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionYInPx" ).PositionYInPx, o => System.Windows.Controls.Canvas.GetTop( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetTop( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Top" ), v ), null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "ZIndex" ).ZIndex, o => System.Windows.Controls.Panel.GetZIndex( o ), ( o, e, v ) => System.Windows.Controls.Panel.SetZIndex( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "ZIndex" ), v ), null, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.Width, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Width" ).Width = v, null, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "HeightInPx" ).HeightInPx, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "BorderColor" ).BorderColor, o => o.BorderBrush, ( o, e, v ) => e.RegisterBoundProperty( o, null, "BorderBrush" ).BorderBrush = v, null, null );
                    d[6] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, Infragistics.Reports.Thickness, System.Windows.Thickness>( null, null, ( o, e ) => e.RegisterDependency( o, "BorderThickness" ).BorderThickness, o => o.BorderThickness, ( o, e, v ) => e.RegisterBoundProperty( o, null, "BorderThickness" ).BorderThickness = v, null, null );
                    d[7] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "GridLinesColor" ).GridLinesColor, o => o.GridLinesBrush, ( o, e, v ) => e.RegisterBoundProperty( o, null, "GridLinesBrush" ).GridLinesBrush = v, null, null );
                    d[8] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable, Infragistics.Reports.Measure, double>( null, null, ( o, e ) => e.RegisterDependency( o, "GridLinesThickness" ).GridLinesThickness, o => o.GridLinesThickness, ( o, e, v ) => e.RegisterBoundProperty( o, null, "GridLinesThickness" ).GridLinesThickness = v, null, null );
                    d[9] = DataBindingDefinition.SourceItems<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable>( ( o, e ) => e.RegisterDependency( o, "CellRects" ).CellRects, ( o, e ) => e.RegisterBoundProperty( e.RegisterDependency( o, "CellRects" ), null, "CellRects" ).CellRects, null, null );
                    d[10] = DataBindingDefinition.SourceItems<Infragistics.Reports.Instance.Table, Infragistics.Reports.Controls.CustomTable>( ( o, e ) => e.RegisterDependency( o, "Fields" ).Fields, ( o, e ) => e.RegisterBoundProperty( e.RegisterDependency( o, "Children" ), null, "Children" ).Children, DataConverterCatalog.GetConverterInstance( typeof( RenderConverter ) ), null );
                }
                return _tableContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.TableRecordField, ContentControl> _fieldContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.TableRecordField, ContentControl> FieldContent {
            get {
                if ( _fieldContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[6];
                    _fieldContent = new DataBindingGroup<Infragistics.Reports.Instance.TableRecordField, ContentControl>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.TableRecordField, ContentControl, Infragistics.Reports.Instance.ReportItem, object>( null, null, ( o, e ) => e.RegisterDependency( o, "Item" ).Item, o => o.Content, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Content" ).Content = v, DataConverterCatalog.GetConverterInstance( typeof( RenderConverter ) ), null ); //set target item
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.TableRecordField, ContentControl, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "Row" ).Row, o => Infragistics.Reports.Controls.CustomTable.GetRow( o ), ( o, e, v ) => Infragistics.Reports.Controls.CustomTable.SetRow( e.RegisterBoundProperty( o, typeof( Infragistics.Reports.Controls.CustomTable ), "Row" ), v ), null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.TableRecordField, ContentControl, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "RowSpan" ).RowSpan, o => Infragistics.Reports.Controls.CustomTable.GetRowSpan( o ), ( o, e, v ) => Infragistics.Reports.Controls.CustomTable.SetRowSpan( e.RegisterBoundProperty( o, typeof( Infragistics.Reports.Controls.CustomTable ), "RowSpan" ), v ), null, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.TableRecordField, ContentControl, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "Column" ).Column, o => Infragistics.Reports.Controls.CustomTable.GetColumn( o ), ( o, e, v ) => Infragistics.Reports.Controls.CustomTable.SetColumn( e.RegisterBoundProperty( o, typeof( Infragistics.Reports.Controls.CustomTable ), "Column" ), v ), null, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.TableRecordField, ContentControl, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "ColumnSpan" ).ColumnSpan, o => Infragistics.Reports.Controls.CustomTable.GetColumnSpan( o ), ( o, e, v ) => Infragistics.Reports.Controls.CustomTable.SetColumnSpan( e.RegisterBoundProperty( o, typeof( Infragistics.Reports.Controls.CustomTable ), "ColumnSpan" ), v ), null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.TableRecordField, ContentControl, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null,
                        ( o, e ) => e.Validate<Infragistics.Reports.Instance.TableRecordField, Infragistics.Reports.Color>( o != null && e.RegisterDependency( o, "Item" ).Item != null, o, ( o2, e2 ) => e2.RegisterDependency<Infragistics.Reports.Instance.ReportItem>( o2.Item, "Background" ).Background ),
                        o => Infragistics.Reports.Controls.CustomTable.GetCellBackground( o ),
                        ( o, e, v ) => Infragistics.Reports.Controls.CustomTable.SetCellBackground( e.RegisterBoundProperty( o, typeof( Infragistics.Reports.Controls.CustomTable ), "CellBackground" ), v ), null, null );
                }
                return _fieldContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView> _chartContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView> ChartContent {
            get {
                if ( _chartContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[7];
                    _chartContent = new DataBindingGroup<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionXInPx" ).PositionXInPx, o => System.Windows.Controls.Canvas.GetLeft( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetLeft( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Left" ), v ), null, null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionYInPx" ).PositionYInPx, o => System.Windows.Controls.Canvas.GetTop( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetTop( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Top" ), v ), null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "ZIndex" ).ZIndex, o => System.Windows.Controls.Panel.GetZIndex( o ), ( o, e, v ) => System.Windows.Controls.Panel.SetZIndex( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "ZIndex" ), v ), null, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "HeightInPx" ).HeightInPx, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.Width, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Width" ).Width = v, null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, Infragistics.Reports.Instance.Chart, Infragistics.Models.Data.DataObject>( null, null, ( o, e ) => o, o => o.Model, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Model" ).Model = v, null, null );
                    d[6] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Chart, Infragistics.Controls.Reports.Primitives.ChartView, System.Windows.Rect, System.Windows.Rect>( null, null, ( o, e ) => e.RegisterDependency( o, "ClipRect" ).ClipRect, o => o.ClipRectangle, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipRectangle" ).ClipRectangle = v, null, null );
                }
                return _chartContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView> _imageContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView> ImageContent {
            get {
                if ( _imageContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[11];
                    _imageContent = new DataBindingGroup<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionXInPx" ).PositionXInPx, o => System.Windows.Controls.Canvas.GetLeft( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetLeft( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Left" ), v ), null, null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionYInPx" ).PositionYInPx, o => System.Windows.Controls.Canvas.GetTop( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetTop( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Top" ), v ), null, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "ZIndex" ).ZIndex, o => System.Windows.Controls.Panel.GetZIndex( o ), ( o, e, v ) => System.Windows.Controls.Panel.SetZIndex( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "ZIndex" ), v ), null, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "HeightInPx" ).HeightInPx, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.Width, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Width" ).Width = v, null, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, System.Windows.Rect, System.Windows.Rect>( null, null, ( o, e ) => e.RegisterDependency( o, "ClipRect" ).ClipRect, o => o.ClipRectangle, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ClipRectangle" ).ClipRectangle = v, null, null );
                    d[6] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, Infragistics.Reports.ImageSizing, System.Windows.Media.Stretch>( null, null, ( o, e ) => e.RegisterDependency( o, "Sizing" ).Sizing, o => o.Stretch, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Stretch" ).Stretch = v, null, null );
                    d[7] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "Background" ).Background, o => o.Background, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Background" ).Background = v, null, null );
                    d[8] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "BorderColor" ).BorderColor, o => o.BorderBrush, ( o, e, v ) => e.RegisterBoundProperty( o, null, "BorderBrush" ).BorderBrush = v, null, null );
                    d[9] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, Infragistics.Reports.Thickness, System.Windows.Thickness>( null, null, ( o, e ) => e.RegisterDependency( o, "BorderThickness" ).BorderThickness, o => o.BorderThickness, ( o, e, v ) => e.RegisterBoundProperty( o, null, "BorderThickness" ).BorderThickness = v, null, null );
                    d[10] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.Image, Infragistics.Controls.Reports.Primitives.ImageView, Infragistics.Reports.Instance.Image, Infragistics.Models.Data.DataObject>( null, null, ( o, e ) => o, o => o.Model, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Model" ).Model = v, null, null );
                }
                return _imageContent;
            }
        }

        private static DataBindingGroup<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine> _horizontalLineContent;

        public static DataBindingGroup<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine> HorizontalLineContent {
            get {
                if ( _horizontalLineContent == null ) {
                    DataBindingDefinition[] d = new DataBindingDefinition[8];
                    _horizontalLineContent = new DataBindingGroup<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine>( d );
                    d[0] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionXInPx" ).PositionXInPx, o => System.Windows.Controls.Canvas.GetLeft( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetLeft( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Left" ), v ), null as IDataConverter, null );
                    d[1] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "PositionYInPx" ).PositionYInPx, o => System.Windows.Controls.Canvas.GetTop( o ), ( o, e, v ) => System.Windows.Controls.Canvas.SetTop( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "Top" ), v ), null as IDataConverter, null );
                    d[2] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, int, int>( null, null, ( o, e ) => e.RegisterDependency( o, "ZIndex" ).ZIndex, o => System.Windows.Controls.Panel.GetZIndex( o ), ( o, e, v ) => System.Windows.Controls.Panel.SetZIndex( e.RegisterBoundProperty( o, typeof( System.Windows.Controls.Canvas ), "ZIndex" ), v ), null as IDataConverter, null );
                    d[3] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "HeightInPx" ).HeightInPx, o => o.Height, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Height" ).Height = v, null as IDataConverter, null );
                    d[4] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, double, double>( null, null, ( o, e ) => e.RegisterDependency( o, "WidthInPx" ).WidthInPx, o => o.ViewerWidth, ( o, e, v ) => e.RegisterBoundProperty( o, null, "ViewerWidth" ).ViewerWidth = v, null as IDataConverter, null );
                    d[5] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, Infragistics.Reports.Color, System.Windows.Media.Brush>( null, null, ( o, e ) => e.RegisterDependency( o, "LineColor" ).LineColor, o => o.Stroke, ( o, e, v ) => e.RegisterBoundProperty( o, null, "Stroke" ).Stroke = v, null as IDataConverter, null );
                    d[6] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, Infragistics.Reports.LineStyle, System.Windows.Media.DoubleCollection>( null, null, ( o, e ) => e.RegisterDependency( o, "LineStyle" ).LineStyle, o => o.StrokeDashArray, ( o, e, v ) => e.RegisterBoundProperty( o, null, "StrokeDashArray" ).StrokeDashArray = v, null as IDataConverter, null );
                    d[7] = DataBindingDefinition.SourceToTarget<Infragistics.Reports.Instance.HorizontalLine, Infragistics.Reports.Controls.HorizontalLine, Infragistics.Reports.Measure, double>( null, null, ( o, e ) => e.RegisterDependency( o, "LineThickness" ).LineThickness, o => o.StrokeThickness, ( o, e, v ) => e.RegisterBoundProperty( o, null, "StrokeThickness" ).StrokeThickness = v, null as IDataConverter, null );
                }
                return _horizontalLineContent;
            }
        }
        #endregion // Data Bindings
    }
}

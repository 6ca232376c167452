/*
 * Lays out a set of UI elements as table cells on a canvas, placing each child at the rectangle in
 * the same position in CellRects. A render runs when a new CellRects collection is assigned, or
 * when an element is added to Children and the two collections then hold the same number of items;
 * while the counts differ, nothing is redrawn. Each render rebuilds the whole visual tree: an
 * outer border from the control's own border settings, an inner grid-lines frame, then one
 * positioned canvas per cell holding a grid-line border and the element itself. The Row, Column,
 * span and CellBackground attached properties are registered with null-tolerant accessors, but
 * rendering places cells only by CellRects.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Reports.Controls
{
	public sealed class CustomTable : ContentControl
	{
		#region attached properies

		public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(CustomTable), new PropertyMetadata(0));

		/// <summary>
		/// For a null target this returns the registered default brush instead of throwing, and the
		/// setter ignores null; Row, RowSpan, Column and ColumnSpan follow the same pattern.
		/// </summary>
		public static Brush GetCellBackground(DependencyObject obj)
		{
			if (obj == null)
				return (Brush)CellBackgroundProperty.GetMetadata(typeof(CustomTable)).DefaultValue;

			return (Brush)obj.GetValue(CellBackgroundProperty);
		}

		public static void SetCellBackground(DependencyObject obj, Brush value)
		{
			if (obj != null)
				obj.SetValue(CellBackgroundProperty, value);
		}

		public static int GetRow(DependencyObject obj)
		{
			if (obj == null)
				return (int)RowProperty.GetMetadata(typeof(CustomTable)).DefaultValue;

			return (int)obj.GetValue(RowProperty);
		}

		public static void SetRow(DependencyObject obj, int value)
		{
			if (obj != null)
				obj.SetValue(RowProperty, value);
		}

		/// <summary>
		/// Defaults to 1, so an element with no span set covers one row; ColumnSpan below has the
		/// same default.
		/// </summary>
		public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(CustomTable), new PropertyMetadata(1));

		public static int GetRowSpan(DependencyObject obj)
		{
			if (obj == null)
				return (int)RowSpanProperty.GetMetadata(typeof(CustomTable)).DefaultValue;

			return (int)obj.GetValue(RowSpanProperty);
		}

		public static void SetRowSpan(DependencyObject obj, int value)
		{
			if (obj != null)
				obj.SetValue(RowSpanProperty, value);
		}

		public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(CustomTable), new PropertyMetadata(0));

		public static int GetColumn(DependencyObject obj)
		{
			if (obj == null)
				return (int)ColumnProperty.GetMetadata(typeof(CustomTable)).DefaultValue;

			return (int)obj.GetValue(ColumnProperty);
		}

		public static void SetColumn(DependencyObject obj, int value)
		{
			if (obj != null)
				obj.SetValue(ColumnProperty, value);
		}

		public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(CustomTable), new PropertyMetadata(1));

		public static int GetColumnSpan(DependencyObject obj)
		{
			if (obj == null)
				return (int)ColumnSpanProperty.GetMetadata(typeof(CustomTable)).DefaultValue;

			return (int)obj.GetValue(ColumnSpanProperty);
		}

		public static void SetColumnSpan(DependencyObject obj, int value)
		{
			if (obj != null)
				obj.SetValue(ColumnSpanProperty, value);
		}

		/// <summary>
		/// Identifies the CellBackground attached property.
		/// </summary>
		public static readonly DependencyProperty CellBackgroundProperty = DependencyProperty.RegisterAttached("CellBackground",
			typeof(Brush), typeof(CustomTable), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		#endregion

		#region public members

		/// <summary>
		/// Dependency property for <see cref="CellBorderBrush"/>.
		/// </summary>
		public static readonly DependencyProperty CellBorderBrushProperty = DependencyProperty.Register("CellBorderBrush", typeof(Brush), typeof(CustomTable), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public Brush CellBorderBrush
		{
			get { return (Brush)GetValue(CellBorderBrushProperty); }
			set { SetValue(CellBorderBrushProperty, value); }
		}

		/// <summary>
		/// Dependency property for <see cref="CellBorderThickness"/>.
		/// </summary>
		public static readonly DependencyProperty CellBorderThicknessProperty = DependencyProperty.Register("CellBorderThickness", typeof(double), typeof(CustomTable), new PropertyMetadata(Tabular.DefaultCellBorderThickness.InPixels));

		public double CellBorderThickness
		{
			get { return (double)GetValue(CellBorderThicknessProperty); }
			set { SetValue(CellBorderThicknessProperty, value); }
		}

		/// <summary>
		/// Dependency property for <see cref="GridLinesBrush"/>.
		/// </summary>
		public static readonly DependencyProperty GridLinesBrushProperty = DependencyProperty.Register("GridLinesBrush", typeof(Brush), typeof(CustomTable), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public Brush GridLinesBrush
		{
			get { return (Brush)GetValue(GridLinesBrushProperty); }
			set { SetValue(GridLinesBrushProperty, value); }
		}

		/// <summary>
		/// Dependency property for <see cref="GridLinesThickness"/>.
		/// </summary>
		public static readonly DependencyProperty GridLinesThicknessProperty = DependencyProperty.Register("GridLinesThickness", typeof(double), typeof(CustomTable), new PropertyMetadata(Tabular.DefaultCellBorderThickness.InPixels));

		public double GridLinesThickness
		{
			get { return (double)GetValue(GridLinesThicknessProperty); }
			set { SetValue(GridLinesThicknessProperty, value); }
		}

		/// <summary>
		/// Only replacing the whole collection fires OnCellRectsPropertyChanged; adding Rects to
		/// the existing Collection&lt;Rect&gt; raises no change notification, so it does not redraw
		/// the table.
		/// </summary>
		public static readonly DependencyProperty CellRectsProperty = DependencyProperty.Register("CellRects", typeof(Collection<Rect>), typeof(CustomTable), new PropertyMetadata(OnCellRectsPropertyChanged));

		public Collection<Rect> CellRects
		{
			get { return (Collection<Rect>)GetValue(CellRectsProperty); }
			set { SetValue(CellRectsProperty, value); }
		}

		public ObservableCollection<UIElement> Children
		{
			get { return _children; }
			set { _children = value; }
		}

		#endregion

		#region private members
		private ObservableCollection<UIElement> _children;

		/// <summary>
		/// Created on the first render and reused afterwards; it becomes the control's Content and
		/// the parent of every border and cell canvas.
		/// </summary>
		private Canvas _mainPanel;

		public CustomTable()
		{
			// Children must exist before CellRects is assigned below, because that assignment
			// already calls Render, which returns early while Children is null; with both
			// collections empty, the first render then builds an empty table.
			_children = new ObservableCollection<UIElement>();
			_children.CollectionChanged += OnChildrenCollectionChanged;

			CellRects = new Collection<Rect>();

			// Keeps the table itself out of keyboard tab navigation; rendering does the same for
			// each child that is a Control.
			this.IsTabStop = false;

			DesignerProperties.GetIsInDesignMode(this);
		}

		private static void OnCellRectsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((CustomTable)d).Render();
		}

		/// <summary>
		/// Only additions trigger a render; removals, replacements and resets never do. Example:
		/// with 3 Rects, adding the third element renders, and adding a fourth does not because the
		/// counts then differ.
		/// </summary>
		private void OnChildrenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (e.Action == NotifyCollectionChangedAction.Add && this.Children.Count == this.CellRects.Count)
                this.Render();
		}

		private double TableBorderThickness
		{
			get { return BorderThickness.Left; }
		}

		private void Render()
		{
			if (this.CellRects == null || this.Children == null)
				return;

			// Each child needs exactly one Rect, matched by index, so mismatched counts skip the
			// render rather than read past the end of CellRects.
			if (this.CellRects.Count != this.Children.Count)
				return;

			this.RenderInternal();
		}

		private void RenderInternal()
		{

			if (_mainPanel == null)
			{
				_mainPanel = new Canvas()
				{
					Background = new SolidColorBrush(Colors.Transparent)
				};

				this.Content = _mainPanel;
			}

			// Sizes the canvas to the control's Width and Height, and the clip below cuts off any
			// cell content reaching past those bounds.
			_mainPanel.Width = this.Width;
			_mainPanel.Height = this.Height;
			// Drops every border and cell canvas from the previous render; the elements themselves
			// are moved into the new cell canvases below.
			_mainPanel.Children.Clear();
			_mainPanel.Clip = new RectangleGeometry() { Rect = new Rect(0, 0, this.Width, this.Height) };

			// render border
			var tableBorder = new Border()
			{
				BorderThickness = this.BorderThickness,
				BorderBrush = this.BorderBrush,
				Width = this.Width,
				Height = this.Height
			};

			_mainPanel.Children.Add(tableBorder);

			// Inset by the outer border on each side; e.g. a 200x100 table with a 2-pixel border
			// gets a 196x96 grid-lines frame starting at 2,2.
			var gridLinesBorder = new Border()
			{
				Margin = this.BorderThickness,
				BorderThickness = new System.Windows.Thickness(this.GridLinesThickness),
				BorderBrush = this.GridLinesBrush,
				Width = this.Width - this.BorderThickness.Left - this.BorderThickness.Right,
				Height = this.Height - this.BorderThickness.Top - this.BorderThickness.Bottom,
			};

			_mainPanel.Children.Add(gridLinesBorder);


			// render cells
			int cellIndex = 0;
			// Children that are not FrameworkElements are skipped, and cellIndex advances only for
			// elements that get a cell.
			foreach (var element in this.Children.OfType<FrameworkElement>())
			{
				Control control = element as Control;
				if(control != null)
                    control.IsTabStop = false;

				// Rects are consumed in Children order, so the n-th element goes to the n-th Rect.
				var cellRect = this.CellRects[cellIndex++];
				var cellGrid = new Canvas() { Width = cellRect.Width, Height = cellRect.Height };
				Canvas.SetLeft(cellGrid, cellRect.X);
				Canvas.SetTop(cellGrid, cellRect.Y);

				_mainPanel.Children.Add(cellGrid);

				// The border grows by GridLinesThickness on every side and the negative margin
				// shifts it back, so lines straddle the cell edge and neighbouring cells overlap
				// on them; e.g. thickness 1 and a 100x20 cell give a 102x22 border starting at
				// -1,-1.
				var cellBorder = new Border()
				{
					Margin = new System.Windows.Thickness(-this.GridLinesThickness),
					BorderThickness = new System.Windows.Thickness(this.GridLinesThickness),
					BorderBrush = this.GridLinesBrush,
					Width = cellRect.Width + 2 * this.GridLinesThickness,
					Height = cellRect.Height + 2 * this.GridLinesThickness
				};

				cellGrid.Children.Add(cellBorder);

				// Forces the element to the exact cell size, overriding any size it had before.
				element.Width = cellRect.Width;
				element.Height = cellRect.Height;
				// A WPF element may have only one visual parent, so it is detached from the cell
				// canvas of the previous render, or any other Panel, before being added here.
				var oldCell = element.Parent as Panel;
				if (oldCell != null)
					oldCell.Children.Remove(element);
				cellGrid.Children.Add(element);
			}
		}
		#endregion
	}
}

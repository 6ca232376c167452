// Stands in for the chart control suite's dock panel (XamDock) and its DockEdge enumeration:
// a plain WPF panel that lays its children along the edges, with the members the chart adapters use.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls
{
	/// <summary>
	/// The edge of a <see cref="XamDock"/> a child is docked to.
	/// </summary>
	public enum DockEdge
	{
		Central,
		InsideBottom,
		InsideLeft,
		InsideRight,
		InsideTop,
		OutsideBottom,
		OutsideLeft,
		OutsideRight,
		OutsideTop
	}

	/// <summary>
	/// A panel that docks its children: outside edges take their room from the panel, inside edges and
	/// the centre share what is left.
	/// </summary>
	public class XamDock : Panel
	{
		/// <summary>
		/// Identifies the Edge attached property.
		/// </summary>
		public static readonly DependencyProperty EdgeProperty =
			DependencyProperty.RegisterAttached("Edge", typeof(DockEdge), typeof(XamDock),
				new FrameworkPropertyMetadata(DockEdge.Central, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		/// <summary>
		/// Identifies the HorizontalDockAlignment attached property.
		/// </summary>
		public static readonly DependencyProperty HorizontalDockAlignmentProperty =
			DependencyProperty.RegisterAttached("HorizontalDockAlignment", typeof(HorizontalAlignment), typeof(XamDock),
				new FrameworkPropertyMetadata(HorizontalAlignment.Stretch, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		/// <summary>
		/// Identifies the VerticalDockAlignment attached property.
		/// </summary>
		public static readonly DependencyProperty VerticalDockAlignmentProperty =
			DependencyProperty.RegisterAttached("VerticalDockAlignment", typeof(VerticalAlignment), typeof(XamDock),
				new FrameworkPropertyMetadata(VerticalAlignment.Stretch, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		public static DockEdge GetEdge(UIElement element)
		{
			return (DockEdge)element.GetValue(EdgeProperty);
		}

		public static void SetEdge(UIElement element, DockEdge value)
		{
			element.SetValue(EdgeProperty, value);
		}

		public static HorizontalAlignment GetHorizontalDockAlignment(UIElement element)
		{
			return (HorizontalAlignment)element.GetValue(HorizontalDockAlignmentProperty);
		}

		public static void SetHorizontalDockAlignment(UIElement element, HorizontalAlignment value)
		{
			element.SetValue(HorizontalDockAlignmentProperty, value);
		}

		public static VerticalAlignment GetVerticalDockAlignment(UIElement element)
		{
			return (VerticalAlignment)element.GetValue(VerticalDockAlignmentProperty);
		}

		public static void SetVerticalDockAlignment(UIElement element, VerticalAlignment value)
		{
			element.SetValue(VerticalDockAlignmentProperty, value);
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			double width = 0, height = 0;
			foreach (UIElement child in InternalChildren)
			{
				child.Measure(availableSize);
				width = Math.Max(width, child.DesiredSize.Width);
				height = Math.Max(height, child.DesiredSize.Height);
			}

			return new Size(double.IsInfinity(availableSize.Width) ? width : availableSize.Width,
							double.IsInfinity(availableSize.Height) ? height : availableSize.Height);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			Rect rest = new Rect(finalSize);

			// Outside edges first: each takes its desired room off the remaining rectangle.
			foreach (UIElement child in InternalChildren)
			{
				Size size = child.DesiredSize;
				switch (GetEdge(child))
				{
					case DockEdge.OutsideLeft:
						child.Arrange(Slot(child, new Rect(rest.X, rest.Y, Math.Min(size.Width, rest.Width), rest.Height)));
						rest = Shrink(rest, size.Width, 0, 0, 0);
						break;
					case DockEdge.OutsideRight:
						child.Arrange(Slot(child, new Rect(Math.Max(rest.X, rest.Right - size.Width), rest.Y, Math.Min(size.Width, rest.Width), rest.Height)));
						rest = Shrink(rest, 0, 0, size.Width, 0);
						break;
					case DockEdge.OutsideTop:
						child.Arrange(Slot(child, new Rect(rest.X, rest.Y, rest.Width, Math.Min(size.Height, rest.Height))));
						rest = Shrink(rest, 0, size.Height, 0, 0);
						break;
					case DockEdge.OutsideBottom:
						child.Arrange(Slot(child, new Rect(rest.X, Math.Max(rest.Y, rest.Bottom - size.Height), rest.Width, Math.Min(size.Height, rest.Height))));
						rest = Shrink(rest, 0, 0, 0, size.Height);
						break;
				}
			}

			// Then the inside edges and the centre, all within what the outside edges left.
			foreach (UIElement child in InternalChildren)
			{
				Size size = child.DesiredSize;
				switch (GetEdge(child))
				{
					case DockEdge.Central:
						child.Arrange(Slot(child, rest));
						break;
					case DockEdge.InsideLeft:
						child.Arrange(Slot(child, new Rect(rest.X, rest.Y, Math.Min(size.Width, rest.Width), rest.Height)));
						break;
					case DockEdge.InsideRight:
						child.Arrange(Slot(child, new Rect(Math.Max(rest.X, rest.Right - size.Width), rest.Y, Math.Min(size.Width, rest.Width), rest.Height)));
						break;
					case DockEdge.InsideTop:
						child.Arrange(Slot(child, new Rect(rest.X, rest.Y, rest.Width, Math.Min(size.Height, rest.Height))));
						break;
					case DockEdge.InsideBottom:
						child.Arrange(Slot(child, new Rect(rest.X, Math.Max(rest.Y, rest.Bottom - size.Height), rest.Width, Math.Min(size.Height, rest.Height))));
						break;
				}
			}

			return finalSize;
		}

		private static Rect Shrink(Rect rect, double left, double top, double right, double bottom)
		{
			double width = Math.Max(0, rect.Width - left - right);
			double height = Math.Max(0, rect.Height - top - bottom);
			return new Rect(rect.X + Math.Min(left, rect.Width), rect.Y + Math.Min(top, rect.Height), width, height);
		}

		// Places the child within its slot by the dock alignments; Stretch keeps the whole slot.
		private static Rect Slot(UIElement child, Rect slot)
		{
			Size size = child.DesiredSize;
			double x = slot.X, y = slot.Y, width = slot.Width, height = slot.Height;

			HorizontalAlignment horizontal = GetHorizontalDockAlignment(child);
			if (horizontal != HorizontalAlignment.Stretch)
			{
				width = Math.Min(size.Width, slot.Width);
				x += horizontal == HorizontalAlignment.Center ? (slot.Width - width) / 2 : horizontal == HorizontalAlignment.Right ? slot.Width - width : 0;
			}

			VerticalAlignment vertical = GetVerticalDockAlignment(child);
			if (vertical != VerticalAlignment.Stretch)
			{
				height = Math.Min(size.Height, slot.Height);
				y += vertical == VerticalAlignment.Center ? (slot.Height - height) / 2 : vertical == VerticalAlignment.Bottom ? slot.Height - height : 0;
			}

			return new Rect(x, y, width, height);
		}
	}
}

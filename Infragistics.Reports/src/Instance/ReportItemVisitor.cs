/*
 * Walks a tree of report items and reports each node to an IReportItemVisitor.
 * VisitedBase.Accept(ReportItem) looks up the item's runtime type in a table and calls the
 * matching typed Accept overload. Each overload calls VisitEnter, recurses into the node's
 * children, then calls VisitLeave, so a visitor sees every child between its parent's enter and
 * leave calls. Fragments, pages, sections, tables, records and record fields have children;
 * labels, images, horizontal lines and charts are leaves. ReportItemVisitorBase gives empty
 * virtual handlers, so a visitor overrides only the node kinds it cares about.
 */
namespace Infragistics.Reports.Instance{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using Infragistics.Reports;
	using System.Windows;
	using System.Collections;


	/// <summary>
	/// Every handler here is empty. VisitedBase calls only the typed overloads, never the
	/// parameterless VisitEnter or VisitLeave.
	/// </summary>
	internal class ReportItemVisitorBase : IReportItemVisitor{

		public ICancelationProvider CancelationProvider
		{
			get;
			set;
		}

		#region IVisitor<Fragment> Members

		public virtual void VisitEnter(Fragment fragment){
		}
		public virtual void VisitLeave(Fragment fragment){
		}
		#endregion

		#region IVisitor<Page> Members

		public virtual void VisitEnter(Page page){
		}
		public virtual void VisitLeave(Page page){
		}
		#endregion

		#region IVisitor<Section> Members

		public virtual void VisitEnter(Section section)
		{
		}
		public virtual void VisitLeave(Section section)
		{
		}
		#endregion

		#region IVisitor<Label> Members

		public virtual void VisitEnter(Label label)
		{
		}
		public virtual void VisitLeave(Label label)
		{
		}
		#endregion

		#region IVisitor<Table> Members
		public virtual void VisitEnter(Table table)
		{
		}
		public virtual void VisitLeave(Table table)
		{
		}
		#endregion

		#region IVisitor<TableRecord> Members
		public virtual void VisitEnter(TableRecord tableRecord)
		{
		}
		public virtual void VisitLeave(TableRecord tableRecord)
		{
		}
		#endregion

		#region IVisitor<TableRecordField> Members

		public virtual void VisitEnter(TableRecordField tableRecordField)
		{
		}
		public virtual void VisitLeave(TableRecordField tableRecordField)
		{
		}
		#endregion

		#region IVisitor<Image> Members
		public virtual void VisitEnter(Image image)
		{
		}
		public virtual void VisitLeave(Image image)
		{
		}
		#endregion

		#region IVisitor<HorizontalLine> Members
		public virtual void VisitEnter(HorizontalLine horizontalLine)
		{
		}
		public virtual void VisitLeave(HorizontalLine horizontalLine)
		{
		}
		#endregion

		#region IVisitor<Chart> Members

		public virtual void VisitEnter(Chart chart)
		{
		}
		public virtual void VisitLeave(Chart chart)
		{
		}
		#endregion

		public virtual void VisitEnter()
		{
		}

		public virtual void VisitLeave()
		{
		}
	}

	internal class VisitedBase : IVisited{
		protected readonly IReportItemVisitor Visitor;
		/// <summary>
		/// Maps an exact runtime type to a call of the typed Accept overload. A subclass of a
		/// listed type has no entry of its own.
		/// </summary>
		readonly IDictionary<Type, Action<ReportItem>> _specificAccepts;

		internal VisitedBase(IReportItemVisitor visitor){
			DataContract.NotNull(visitor, "visitor");
			this.Visitor = visitor;

			// Each lambda casts back to the concrete type, so the compiler binds the specific
			// overload. Because that overload is virtual, a subclass override is reached through
			// this table.
			_specificAccepts = new Dictionary<Type, Action<ReportItem>>();
			_specificAccepts[typeof(Fragment)] = fragment => Accept((Fragment)fragment);
			_specificAccepts[typeof(Page)] = page => Accept((Page)page);
			_specificAccepts[typeof(Section)] = section => Accept((Section)section);
			_specificAccepts[typeof(Label)] = label => Accept((Label)label);
			_specificAccepts[typeof(Table)] = table => Accept((Table)table);
			_specificAccepts[typeof(TableRecord)] = tableRecord => Accept((TableRecord)tableRecord);
			_specificAccepts[typeof(TableRecordField)] = tableRecordField => Accept((TableRecordField)tableRecordField);
			_specificAccepts[typeof(Image)] = image => Accept((Image)image);
			_specificAccepts[typeof(HorizontalLine)] = horizontalLine => Accept((HorizontalLine)horizontalLine);
			_specificAccepts[typeof(Chart)] = chart => Accept((Chart)chart);
		}

		/// <summary>
		/// The lookup uses the exact runtime type. An item whose type has no entry, such as a
		/// subclass of Label, is skipped with no visitor calls and no error.
		/// </summary>
		public void Accept(ReportItem reportItem){
			DataContract.NotNull(reportItem, "reportItem");
			Action<ReportItem> a;
			if (_specificAccepts.TryGetValue(reportItem.GetType(), out a))
				a(reportItem);
		}
		public virtual void Accept(Fragment fragment){
			DataContract.NotNull(fragment, "fragment");
			Visitor.VisitEnter(fragment);
			// Children go back through Accept(ReportItem), so each is dispatched by its own
			// runtime type.
			foreach (var item in fragment.Items) {
				Accept(item);
			}
			Visitor.VisitLeave(fragment);
		}
		public virtual void Accept(Page page){
			DataContract.NotNull(page, "page");
			Visitor.VisitEnter(page);
			foreach (var section in page.Sections)
				Accept(section);
			Visitor.VisitLeave(page);
		}
		public virtual void Accept(Section section){
			DataContract.NotNull(section, "section");
			Visitor.VisitEnter(section);
			// Items are visited in ascending ZIndex, lowest first. OrderBy is stable, so items
			// with equal ZIndex keep their collection order; for example, ZIndex values 2, 0, 2
			// are visited as 0, then the first 2, then the second 2.
			foreach (var item in section.Items.OrderBy(x => x.ZIndex)) {
				Accept(item);
			}
			Visitor.VisitLeave(section);
		}
		public virtual void Accept(Label label){
			DataContract.NotNull(label, "label");
			Visitor.VisitEnter(label);
			Visitor.VisitLeave(label);
		}
		public virtual void Accept(Table table){
			DataContract.NotNull(table, "table");
			Visitor.VisitEnter(table);
			foreach (var item in table.Records) {
				Accept(item);
			}
			Visitor.VisitLeave(table);			
		}
		public virtual void Accept(TableRecord tableRecord){
			DataContract.NotNull(tableRecord, "tableRecord");
			Visitor.VisitEnter(tableRecord);
			foreach (var item in tableRecord.Fields){
				Accept(item);
			}
			Visitor.VisitLeave(tableRecord);
		}
		public virtual void Accept(TableRecordField tableRecordField){
			DataContract.NotNull(tableRecordField, "tableRecordField");
			Visitor.VisitEnter(tableRecordField);
			// The wrapped Item goes through the type table like any other child, so its enter and
			// leave calls fall between those of the field.
			Accept(tableRecordField.Item);
			Visitor.VisitLeave(tableRecordField);
		}
		public virtual void Accept(Image image){
			DataContract.NotNull(image, "image");
			Visitor.VisitEnter(image);
			Visitor.VisitLeave(image);
		}
		public virtual void Accept(HorizontalLine horizontalLine){
			DataContract.NotNull(horizontalLine, "horizontalLine");
			Visitor.VisitEnter(horizontalLine);
			Visitor.VisitLeave(horizontalLine);
		}

		/// <summary>
		/// Unlike the other overloads this one is not virtual, so the table always runs this body,
		/// even for a subclass of VisitedBase.
		/// </summary>
		public void Accept(Chart chart){
			DataContract.NotNull(chart, "chart");
			Visitor.VisitEnter(chart);
			Visitor.VisitLeave(chart);
		}
	}
}

/*
 * Models a table column that finds its position and span from its table, resizes itself and the
 * table together, and relays change notices. SetParent keeps the owning TabularColumns and
 * subscribes to its property and item events; UnsetParent detaches the same handlers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Linq;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    internal partial class TabularColumn : DataObject, INotifyPropertyChanged
    {
        public  Table Table { get { return this.Columns == null ? null : this.Columns.Table; } }

        public  int ColumnNumber 
        {
            get
            {

                // Index in the table's column list; a column not in that list reports 0, the same
                // as the first column.
                if (Table != null && Table.ColumnsDefinition.Items.Contains(this))
                    return Table.ColumnsDefinition.Items.IndexOf(this);
                else
                    return 0;
            }

        }

        public int RowSpan
        {
            get 
            { 
                // A column spans every row: with 3 rows, RowSpan is 3.
                return Table.RowsDefinition.Items.Count;
            }
        }

        public void ModifyWidth(double delta)
        {


            // The result is converted back to the column's own unit so the column keeps its unit;
            // the table then widens by the same delta.
            this.Width = this.Width.IncreaseBy(delta).ConvertTo(Width.Unit);

            if (this.Table != null)
                this.Table.Width = this.Table.Width.IncreaseBy(delta).ConvertTo(this.Table.Width.Unit);
        }

        protected override void SetParent(DataObject parent, DataProperty property)
        {
            base.SetParent(parent, property);
            this.Columns = parent as TabularColumns;

            if (this.Columns != null)
            {
                this.Columns.PropertyChanged += new EventHandler<DataPropertyChangedEventArgs>(OnTabularColumnsPropertyChanged);
                this.Columns.Items.CollectionChanged += new EventHandler<DataCollectionChangedEventArgs>(ColumnsDefinitionCollectionChanged);
            }
        }

        protected override void UnsetParent(DataObject parent)
        {
            base.UnsetParent(parent);
            this.Columns = parent as TabularColumns;

            if (this.Columns != null)
            {
                this.Columns.PropertyChanged -= new EventHandler<DataPropertyChangedEventArgs>(OnTabularColumnsPropertyChanged);
                this.Columns.Items.CollectionChanged -= new EventHandler<DataCollectionChangedEventArgs>(ColumnsDefinitionCollectionChanged);
            }
            this.Columns = null;
        }

        private void OnTabularColumnsPropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            // Uuid changes stay local; any other parent change is raised again on this column with
            // the same property and values.
            if (e.Property.Name == "Uuid") return;
            this.Raise(DataObject.PropertyChangedEvent, new DataPropertyChangedEventArgs(e.Property, e.OldValue, e.NewValue));
        }

        private void ColumnsDefinitionCollectionChanged(object sender, DataCollectionChangedEventArgs e)
        {           

            // Inserting, removing or moving siblings can shift this column's index, so
            // ColumnNumber is refreshed on every collection change.
            UpdateDependencies("ColumnNumber");  
        }

        private TabularColumns Columns { get; set; }
    }
}

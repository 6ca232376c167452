/*
 * Models a table row that knows its index in its table, resizes itself and the table together, and
 * relays change notices from its parent. SetParent keeps the owning TabularRows and subscribes to
 * its property and item events; UnsetParent detaches the same handlers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Linq;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    internal partial class TabularRow : DataObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Rows report Detail unless a subclass overrides this.
        /// </summary>
        public virtual RowType Type { get { return RowType.Detail; } }

        public Table Table { get { return this.Rows == null ? null : this.Rows.Table; } }


        public int RowNumber
        {
            get
            {

                // A row not in the table's row list reports 0, the same as the first row.
                if (Table != null && Table.RowsDefinition.Items.Contains(this))
                    return Table.RowsDefinition.Items.IndexOf(this);
                else
                    return 0;
            }

        }

        private TabularRows Rows { get; set; }

        public void ModifyHeight(double delta)
        {
            // Converted back to the row's own unit so the row keeps its unit; the table's height
            // then grows by the same delta.
            this.Height = this.Height.IncreaseBy(delta).ConvertTo(Height.Unit);

            if (this.Table != null)
                this.Table.Height = this.Table.Height.IncreaseBy(delta).ConvertTo(this.Table.Height.Unit);
        }

        protected override void SetParent(DataObject parent, DataProperty property)
        {
            base.SetParent(parent, property);
            this.Rows = parent as TabularRows;

            if (this.Rows != null)
            {
                this.Rows.PropertyChanged += new EventHandler<DataPropertyChangedEventArgs>(OnTablePropertyChanged);
                this.Rows.Items.CollectionChanged += new EventHandler<DataCollectionChangedEventArgs>(RowsDefinitionCollectionChanged);
            }
        }

        protected override void UnsetParent(DataObject parent)
        {
            base.UnsetParent(parent);
            this.Rows = parent as TabularRows;

            if (this.Rows != null)
            {
                this.Rows.PropertyChanged -= new EventHandler<DataPropertyChangedEventArgs>(OnTablePropertyChanged);
                this.Rows.Items.CollectionChanged -= new EventHandler<DataCollectionChangedEventArgs>(RowsDefinitionCollectionChanged);
            }
            this.Rows = null;
        }

        private void OnTablePropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            // Uuid changes stay local; other parent changes are raised again on this row with the
            // same property and values.
            if (e.Property.Name == "Uuid") return;
            this.Raise(DataObject.PropertyChangedEvent, new DataPropertyChangedEventArgs(e.Property, e.OldValue, e.NewValue));
        }

        private void RowsDefinitionCollectionChanged(object sender, DataCollectionChangedEventArgs e)
        {

            // Inserting, removing or moving siblings can shift this row's index, so RowNumber is
            // refreshed.
            UpdateDependencies("RowNumber");

        }
    }
}

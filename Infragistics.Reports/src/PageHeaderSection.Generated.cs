/*
 * Registers the page header as a PageSection subtype for saving and loading. Its factory creates
 * an empty header, and it adds no saved properties of its own.
 */
using System;

using Infragistics.Models.Data; 
using Infragistics.Models.Data.Serialization; 

using Infragistics.Reports; 

namespace Infragistics.Reports 
{
    /// <summary>
    /// Section of type Header.
    /// </summary>
    internal partial class PageHeaderSection : global::Infragistics.Reports.PageSection 
    {
        #region Ctors
        #region PageHeaderSection
        /// <summary>
        /// Constructs a new instance of <see cref="PageHeaderSection"/>.
        /// </summary>
        public PageHeaderSection()
			:base()
        {

        }
        #endregion // PageHeaderSection

		#endregion // Ctors
		         
		#region Type Info

        /// <summary>
        /// This field hides the inherited PageSection.DataTypeInstance, so accessing it through the
        /// base type yields the base descriptor. The GetDataType override makes a header always
        /// report this descriptor at runtime.
        /// </summary>
        public static readonly new DataType DataTypeInstance = new DataType("Infragistics.Reports", "PageHeaderSection", DataTypeKind.Object, typeof(global::Infragistics.Reports.PageHeaderSection), typeof(global::Infragistics.Reports.PageSection), null, t => new global::Infragistics.Reports.PageHeaderSection());

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		#endregion // Type Info
    }
}

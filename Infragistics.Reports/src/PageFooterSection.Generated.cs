/*
 * Registers the page footer as a PageSection subtype for saving and loading. Its factory creates
 * an empty footer, and it adds no saved properties of its own.
 */
using System;

using Infragistics.Models.Data; 
using Infragistics.Models.Data.Serialization; 

using Infragistics.Reports; 

namespace Infragistics.Reports 
{
    /// <summary>
    /// Section of type Footer.
    /// </summary>
    internal partial class PageFooterSection : global::Infragistics.Reports.PageSection 
    {
        #region Ctors
        #region PageFooterSection
        /// <summary>
        /// Constructs a new instance of <see cref="PageFooterSection"/>.
        /// </summary>
        public PageFooterSection()
			:base()
        {

        }
        #endregion // PageFooterSection

		#endregion // Ctors
		         
		#region Type Info

        /// <summary>
        /// The new modifier hides PageSection.DataTypeInstance, so code that reaches the field
        /// through PageSection gets the base descriptor. GetDataType is virtual and always returns
        /// this descriptor for a footer.
        /// </summary>
        public static readonly new DataType DataTypeInstance = new DataType("Infragistics.Reports", "PageFooterSection", DataTypeKind.Object, typeof(global::Infragistics.Reports.PageFooterSection), typeof(global::Infragistics.Reports.PageSection), null, t => new global::Infragistics.Reports.PageFooterSection());

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		#endregion // Type Info
    }
}

/*
 * Registers PageSection with the data model as an object type derived from Section, with a factory
 * that creates an empty section when loading. No member loader is passed, so it adds no saved
 * properties of its own, and GetDataType reports this descriptor for plain page sections.
 */
using System;

using Infragistics.Models.Data; 
using Infragistics.Models.Data.Serialization; 

using Infragistics.Reports; 

namespace Infragistics.Reports 
{
    /// <summary>
    /// Section of type Page.
    /// </summary>
    internal partial class PageSection : global::Infragistics.Reports.Section 
    {
        #region Ctors
        #region PageSection
        /// <summary>
        /// Constructs a new instance of <see cref="PageSection"/>.
        /// </summary>
        public PageSection()
			:base()
        {

        }
        #endregion // PageSection

		#endregion // Ctors
		         
		#region Type Info

        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "PageSection", DataTypeKind.Object, typeof(global::Infragistics.Reports.PageSection), typeof(global::Infragistics.Reports.Section), null, t => new global::Infragistics.Reports.PageSection());

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		#endregion // Type Info
    }
}

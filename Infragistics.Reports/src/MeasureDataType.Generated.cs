/*
 * Registers Measure as a primitive data type for saving and loading, stored as text. The text is
 * the invariant-culture value followed by the unit string, and it is read back through the Measure
 * string constructor.
 */
namespace Infragistics.Reports 
{
    internal class MeasureDataType : global::Infragistics.Models.Data.DataPrimitiveType<global::Infragistics.Reports.Measure> 
		{
			#region Constants and Fields
			
			/// <summary>
			/// A single shared descriptor, so callers do not create new instances.
			/// </summary>
			internal static readonly MeasureDataType Instance = new MeasureDataType();

			#endregion // Constants and Fields 

            #region Ctor

            #region MeasureDataType

            internal MeasureDataType()
                :base()
            {
            }

            internal MeasureDataType(Measure defaultValue)
                :base(defaultValue)
            {
            }

            #endregion // MeasureDataType

            #endregion // Ctor


        protected override global::Infragistics.Reports.Measure ValueFromString(string str)
        {
            global::Infragistics.Models.Data.DataContract.NotNull(str, "str"); return new Measure(str);

        }

        protected override string ValueToString(global::Infragistics.Reports.Measure value)
        {
              return value.ToString();

        }
    }
}

/*
 * Represents a length as an immutable number plus a unit, and converts it between pixels, points,
 * centimetres, millimetres, inches, twips, 1/96 inch (Display) and 1/100 inch (Hundredth). Every conversion goes through points: ToPoints turns
 * the stored value into points, and ConvertTo scales those points into the target unit. Pixel
 * results read the system DPI from DpiProvider on each call, so they follow that setting. A
 * measure can be built from a number and a unit or parsed from text. Measures are compared either
 * exactly, by value and unit, or approximately, in pixels or millimetres.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace Infragistics.Reports
{
	/// <summary>
	/// An immutable type that defines units of measure and provides value converter to convert from one unit to another.
	/// </summary>
	[TypeConverter(typeof(MeasureConverter))]
	public struct Measure
    {
        #region Constants

        /// <summary>
        /// Standard PostScript points per inch.
        /// </summary>
        private const int PointsPerInch = 72;

        /// <summary>
        /// Twips per dot.
        /// </summary>
        private const int TwipsPerDot = 20;

        /// <summary>
        /// Device-independent units (Unit.Display) per inch.
        /// </summary>
        private const double DisplayUnitsPerInch = 96;

        /// <summary>
        /// Hundredths of an inch per inch.
        /// </summary>
        private const double HundredthsPerInch = 100;

        /// <summary>
        /// Centimeters per inch.
        /// </summary>
		private const double CentimetersPerInch = 2.54;

        /// <summary>
        /// Millimeters per centimeter.
        /// </summary>
		private const int MillimetersPerCentimeter = 10;

        /// <summary>
        /// The tolerance for comparison of float values.
        /// </summary>
		private const double ComparisonTolerance = 4.76837158203125E-7;

        #endregion // Constants

        #region Member Variables

		/// <summary>
		/// The value is stored in the units of _unit and is never normalized, so 1 inch and 72
		/// points are stored differently.
		/// </summary>
		private readonly double _value;
		private readonly Unit _unit;
        #endregion // Member Variables	
    
        #region Ctor     
		public Measure( double value, Unit unit )
        { 
            this._value = value; 
            this._unit = unit;
        }

		/// <summary>
		/// Parses a number followed by exactly two lowercase letters, with optional whitespace
		/// around them. The number is read with the invariant culture, so the decimal separator is
		/// always a dot.
		/// </summary>
		public Measure( string value )
		{
            DataContract.NotNull(value, "value");
			_unit = Unit.Points;

            if (!MeasureFormat.IsMatch(value)) 
            {
                throw new ArgumentException(SR.InvalidMeasureValueErrorMsg(value));
            }

		    // The regex's named groups are captured, so Regex.Split returns the text around the
		    // match plus the captures. For valid text this is an empty string, the number, the
		    // unit and an empty string, four items in all.
		    string[] s = MeasureFormat.Split(value.Trim());
		    if (s.Length == 1)
		    {
                if (!Double.TryParse(s[0], NumberStyles.Number, CultureInfo.InvariantCulture, out _value))
                {
                    throw new ArgumentException(SR.InvalidMeasureValueErrorMsg(s[1]));
                }
		        _unit = Unit.Points;
                return;
		    }

			if ( !Double.TryParse( s[1], NumberStyles.Number, CultureInfo.InvariantCulture, out _value ) )
            {
				throw new ArgumentException( SR.InvalidMeasureValueErrorMsg( s[1] ) );
            }

            if (s.Length != 4)
            {
				throw new ArgumentException( SR.InvalidMeasureValueErrorMsg( s[1] ) );
            }

		    // Only points, centimetres, inches, millimetres and pixels are matched here, by exact
		    // comparison with each unit's string value. Any other two-letter unit falls through to
		    // the exception.
		    string unit = s[2];

			if (unit.Equals( Unit.Points.GetStringValue() ) )
			{
				_unit = Unit.Points;
				return;
			}
			if (unit.Equals( Unit.Centimeters.GetStringValue() ) ) 
			{
				_unit = Unit.Centimeters;
				return;
			}
			if ( unit.Equals( Unit.Inches.GetStringValue() ) ) 
			{
				_unit = Unit.Inches;
				return;
			}
			if ( unit.Equals( Unit.Millimeters.GetStringValue() ) ) 
			{
				_unit = Unit.Millimeters;
				return;
			}
			if ( unit.Equals( Unit.Pixels.GetStringValue() ) ) 
			{
				_unit = Unit.Pixels;
				return;
			}

			throw new ArgumentException( SR.InvalidMeasureUnitErrorMsg( unit ) );		
		}

        #endregion // Ctor     
     
    	#region Members

		/// <summary>
		/// Unit conversion helper method.
		/// </summary>
		public static double ConvertTo( double value, Unit sourceUnit, Unit targetUnit )
		{
			// A temporary measure is built so that the static helper shares the instance method's
			// points-based conversion.
			return new Measure(value, sourceUnit).ConvertTo(targetUnit).Value;
		}

		/// <summary>
		/// Check if measurements are near equal within the tolerance for float comparisons (e.g. taking into 
		/// account the dpi setting of the system.
		/// </summary>
		public static bool EqualsTolerance(Measure measure1, Measure measure2)
		{
			// Both sides are turned into pixels first, so 1 inch and 72 points count as equal here
			// even though == says they differ. The tolerance is therefore in pixels.
			return Math.Abs(measure1.InPixels - measure2.InPixels) <= ComparisonTolerance;
		}

        #endregion // Members		

		#region Regular Expression

        /// <summary>
        /// The value group takes an optional sign and optional digits and a decimal point followed
        /// by at least one digit, or NaN. The unit group must be exactly two lowercase letters, so
        /// a bare number with no unit does not match.
        /// </summary>
        internal static readonly Regex MeasureFormat = 
			new Regex(@"^\s*(?<value>([+-]?\d*\.?\d+|NaN))\s*(?<unit>[a-z]{2})\s*$",  RegexOptions.Compiled | RegexOptions.ExplicitCapture);

		#endregion Regular Expression

        #region Operators

		public static bool operator !=(Measure first, Measure second)
		{
			return (first.Value != second.Value) || (first.Unit != second.Unit);
		}

		/// <summary>
		/// Value and unit are compared exactly, with no conversion, so 1 inch and 72 points are
		/// unequal; EqualsTolerance compares across units.
		/// </summary>
		public static bool operator ==(Measure first, Measure second)
		{
			return first.Value == second.Value && first.Unit == second.Unit;
		}

		#endregion Operators
      
        #region Equals/GetHashCode
      
        public override bool Equals( object obj )
        {
            if ( Object.ReferenceEquals( null, obj ) )
            {
                return false;
            }
            
			// This is an exact type check, so a boxed value of any other type is never equal.
			if ( obj.GetType() != typeof( Measure ) ) 
			{
				return false;
			}
		    return this == (Measure) obj;
        }

        public override string ToString()
        {
            // The invariant culture keeps the decimal separator a dot, so the string constructor
            // can parse the text back.
            return Value.ToString(CultureInfo.InvariantCulture) + Unit.GetStringValue();
        }

        public string ToString(int precision )
        {
            // Builds the custom format "0." followed by precision '#' characters. With precision 2
            // the format is "0.##", so 3.14159 becomes "3.14" while 2.5 stays "2.5".
            var format = new StringBuilder("0.");
            for( int i = 0; i < precision; ++i )
                format.Append( '#' );
            return Value.ToString(format.ToString(), CultureInfo.InvariantCulture) + Unit.GetStringValue();
        }

        public override int GetHashCode()
        {
			// Hashing the text form gives measures with the same value and unit the same hash.
			return ToString().GetHashCode();
        }

        #endregion // Equals/GetHashCode
        
        #region Properties          
        
        /// <summary>
        /// Gets the value of this Measure.
        /// </summary>
        public double Value 
		{
			get { return _value;}
		}  

		/// <summary>
		/// Gets the unit of this Measure.
		/// </summary>
		public Unit Unit 
		{
			get { return _unit;}
		}    
        
        /// <summary>
        /// Gets point representation value.
        /// </summary>
        public double InPoints { get { return ToPoints();} }
        
        /// <summary>
        /// Gets pixels representation value.
        /// </summary>
        public double InPixels 
        { 
            get 
            {
				// A measure already in pixels returns its stored value without a round trip
				// through points.
				return _unit != Unit.Pixels ? ConvertTo( Unit.Pixels ).Value : _value;
            } 
        }

        /// <summary>
        /// Gets twips representation value.
        /// </summary>
        public double InTwips 
        { 
			get
			{
				return _unit != Unit.Twips ? ConvertTo( Unit.Twips ).Value : _value;
			} 
        }

        public double InMillimeters
        {
            get
			{
				return _unit != Unit.Millimeters ? ConvertTo( Unit.Millimeters ).Value : _value;
			} 
        }

        #endregion // Properties          

		/// <summary>
		/// Converts the current measure to different unit.
		/// </summary>
		public Measure ConvertTo( Unit targetUnit )
		{
			// If the unit is already the target, this measure is returned as is, so the round trip
			// through points adds no rounding.
			if (_unit == targetUnit)
			{
				return this;
			}

			// All conversions go via points. For example, 1 inch is 72 points. That gives 72 *
			// 2.54 / 72 = 2.54 centimetres, 25.4 millimetres and 72 * 20 = 1440 twips. At a system
			// DPI of 96 it gives 72 / 72 * 96 = 96 pixels.
			double result = ToPoints();
            switch( targetUnit )
            {
                case Unit.Pixels:
					result = result / PointsPerInch * DpiProvider.Instance.SystemDpi;
					break;
                case Unit.Points:
					break;
				case Unit.Centimeters:
					result = (result * CentimetersPerInch) / 72D;
					break;
				case Unit.Millimeters:
					result = ((result * CentimetersPerInch) / 72D) * MillimetersPerCentimeter;
					break;
                case Unit.Inches: 
                    result /= PointsPerInch;
                    break;
                case Unit.Twips:
                    result = result * TwipsPerDot;
                    break;
                case Unit.Display:
                    result = result / PointsPerInch * DisplayUnitsPerInch;
                    break;
                case Unit.Hundredth:
                    result = result / PointsPerInch * HundredthsPerInch;
                    break;
                default:
                    // A unit value not handled above throws rather than returning a meaningless
                    // number.
                    throw new NotImplementedException( SR.InvalidMeasureUnitErrorMsg( targetUnit ) );
            }
			return new Measure(result, targetUnit);
		}

		#region Internal Members

		/// <summary>
		/// Compares the difference in millimetres with a tolerance that is itself converted to
		/// millimetres, so the tolerance can be given in any unit.
		/// </summary>
		internal static bool EqualsInMillimeters( Measure measure1, Measure measure2, Measure toleranceIso216 )
		{
			return Math.Abs( measure1.InMillimeters - measure2.InMillimeters ) <= toleranceIso216.InMillimeters; 
		}

		/// <summary>
		/// Increases the measurement by the specified delta.
		/// </summary>
		/// <param name="delta">In pixels</param>
		internal Measure IncreaseBy( double delta )
		{
			// The delta is added in pixels, so the result is always in pixels whatever the
			// original unit. For example, 72 points at 96 DPI plus 4 gives 100 pixels.
			double value = this.InPixels + delta;
			return new Measure( value, Unit.Pixels );
		}

		/// <summary>
		/// Round the measurement value to the specified number of decimal places.
		/// </summary>
		/// <param name="decimalPlaces">The number of decimal places to use in rounding the value.</param>
		internal Measure RoundTo( int decimalPlaces )
		{
			// Rounding is done in the measure's own unit, not in pixels, and the unit is kept.
			double value = Math.Round( this._value, decimalPlaces );
			return new Measure( value, _unit );
		}

		#endregion // Internal Members

		#region Private Members

		#region ToPoints
		/// <summary>
		/// Reverses the scaling in ConvertTo. For example, 2.54 centimetres gives (2.54 / 2.54) *
		/// 72 = 72 points, and 1440 twips gives 1440 / 20 = 72 points.
		/// </summary>
		private double ToPoints()
        {
            switch( Unit )
            {
                case Unit.Pixels:
                    // The result depends on the current system DPI; at 96 DPI, 96 pixels give 72
                    // points.
                    return (Value * 72D) / DpiProvider.Instance.SystemDpi;                        
                case Unit.Points:
                    return Value;
                case Unit.Centimeters:
                    return (Value / CentimetersPerInch) * 72D;
				case Unit.Millimeters:
					return (Value / CentimetersPerInch) * 72D / MillimetersPerCentimeter;
                case Unit.Inches:
                    return Value * 72D;
                case Unit.Twips:
                    return Value / TwipsPerDot;
                case Unit.Display:
                    return Value * PointsPerInch / DisplayUnitsPerInch;
                case Unit.Hundredth:
                    return Value * PointsPerInch / HundredthsPerInch;
                default:
                    throw new NotImplementedException( SR.InvalidMeasureUnitErrorMsg( Unit ) );
            }
        }
		#endregion // ToPoints

		#endregion // Private Members
    }


}

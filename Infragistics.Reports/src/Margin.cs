/*
 * Builds a new Margin whose four sides are this margin's sides re-expressed in the given unit. The
 * current instance is left unchanged.
 */
using System;
using System.CodeDom.Compiler;

using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

using Infragistics.Reports.Expressions;

namespace Infragistics.Reports {
    internal partial class Margin  {
        /// <summary>Converts the margin values to the specified Unit</summary>
        /// <param name="unit">The <see cref="Unit"/> that this margin should be converted to.</param>
        /// <returns><see cref="Margin"/> object containing values converted.</returns>
        internal Margin Convert(Unit unit) {
            Margin instance = new Margin();
            instance.Top = _top.ConvertTo(unit);
            instance.Left = _left.ConvertTo(unit);
            instance.Right = _right.ConvertTo(unit);
            instance.Bottom = _bottom.ConvertTo(unit);
            // Mirrored carries no unit, so it is copied as it is.
            instance.Mirrored = _mirrored;
            return instance;
        }

		
	}

}

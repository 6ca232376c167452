/*
 * Treats two ValidParameterValue entries as equal when their labels match ordinally, so case
 * counts, and their values are equal, and hashes those same two parts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Bindings.Evaluation;

namespace Infragistics.Reports
{
    internal class ValidParameterValueComparer : IEqualityComparer<ValidParameterValue>
    {
        public bool Equals(ValidParameterValue x, ValidParameterValue y)
        {
            if(ReferenceEquals(x, y)) return true;
            if (  ReferenceEquals(x, null) ||
                                              ReferenceEquals(y, null)) 
                                              return false;
            bool result = true;
            // The label and the value must both match for the result to stay true.
            result &= x.Label.Equals(y.Label, StringComparison.Ordinal);
            result &= x.Value.Equals(y.Value);
            return result;
        }


        public int GetHashCode(ValidParameterValue obj)
        {
            if (ReferenceEquals(obj, null)) return 0;
            unchecked
            {
                int hash = obj.Label == null ? 0 : StringComparer.Ordinal.GetHashCode(obj.Label);
                // With a label hash of 2 and a value hash of 5 the result is 2*31+5 = 67. Overflow
                // wraps inside the unchecked block.
                hash = hash * 31 + (ReferenceEquals(obj.Value, null) ? 0 : obj.Value.GetHashCode());
                return hash;
            }
        }
    }
}

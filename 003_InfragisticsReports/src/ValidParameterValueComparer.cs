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
            result &= x.Label.Equals(y.Label, StringComparison.Ordinal);
            result &= x.Value.Equals(y.Value);
            return result;
        }


        public int GetHashCode(ValidParameterValue obj)
        {
            return ReferenceEquals(obj, null) ? 0 : obj.GetHashCode();
        }
    }
}

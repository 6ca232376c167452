/*
 * Holds two items as a value, read-only outside the struct, with equality that compares each item
 * by object.Equals.
 */
using System;
using System.Linq;

namespace Infragistics.Reports
{
    internal struct Pair<TItem1, TItem2>
    {
        public static bool operator ==(Pair<TItem1, TItem2> left, Pair<TItem1, TItem2> right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Pair<TItem1, TItem2> left, Pair<TItem1, TItem2> right)
        {
            return !left.Equals(right);
        }

        public override int GetHashCode()
        {
            // A null item adds 0, and XOR makes swapped items of one type hash alike: int pairs
            // (1, 2) and (2, 1) both give 3.
            return ((object)First != null ? First.GetHashCode() : 0) ^ ((object)Second != null ? Second.GetHashCode() : 0); 
        }

        public Pair(TItem1 first, TItem2 second)
            : this()
        {
            First = first;
            Second = second;
        }

        public TItem1 First
        {
            get;
            private set;
        }

        public TItem2 Second
        {
            get;
            private set;
        }

        public override bool Equals(object obj)
        {
            // A null or differently typed argument returns false here; below, object.Equals treats
            // two null items as equal.
            if (!(obj is Pair<TItem1, TItem2>))
            {
                return false;
            }

            Pair<TItem1, TItem2> other = (Pair<TItem1, TItem2>)obj;
            
            return object.Equals(First, other.First) && object.Equals(Second, other.Second);
        }
    }
}

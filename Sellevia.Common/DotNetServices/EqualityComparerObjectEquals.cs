/*
 * An IEqualityComparer that treats two nulls as equal and a null and a non-null as different, and
 * otherwise defers to the object's own Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;

namespace Sellevia.Common.DotNetServices {
    public class EqualityComparerObjectEquals<T> : IEqualityComparer<T> {
        public bool Equals(T x, T y) {
            if (x == null) {
                if (y == null) {
                    return true;
                }

                return false;
            }

            if (y == null) {
                return false;
            }

            return x.Equals(y);
        }

        public int GetHashCode(T obj) {
            return obj.GetHashCode();
        }
    }
}

/*
 * A string holder whose equality and hash code are those of the wrapped string. Equals casts the
 * other object to StringEquatable and compares the strings ordinally.
 */
using System;

namespace Sellevia.Common.DotNetServices {
    public class StringEquatable : IMustImplementEqualsAndGetHashcode {
        protected string value;

        public StringEquatable(string value) {
            this.value = value;
        }

        public string Value => value;

        public override bool Equals(object obj) {
            return EqualsOverriden(obj);
        }

        public override int GetHashCode() {
            return GetHashCodeOverriden();
        }

        public int GetHashCodeOverriden() {
            return value.GetHashCode();
        }

        public bool EqualsOverriden(object obj) {
            return value.Equals(((StringEquatable) obj).value);
        }
    }
}

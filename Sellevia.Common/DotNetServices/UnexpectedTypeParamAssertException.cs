/*
 * An exception for a type argument that was expected to be an ancestor of another type but is not.
 * It stores both types and builds its message from them.
 */
using System;

namespace Sellevia.Common.DotNetServices {
    public class UnexpectedTypeParamAssertException : Exception {
        private Type typeParamType;

        private Type shouldBeMoreSpecial;

        public UnexpectedTypeParamAssertException(Type typeParamType, Type shouldBeMoreSpecial) {
            TypeParamType = typeParamType;

            ShouldBeMoreSpecial = shouldBeMoreSpecial;
        }

        public UnexpectedTypeParamAssertException(Type typeParamType, Type shouldBeMoreSpecial,
                                                  Exception innerException) :
                base("", innerException) {
            TypeParamType = typeParamType;

            ShouldBeMoreSpecial = shouldBeMoreSpecial;
        }

        public Type TypeParamType {
            get => typeParamType;
            private set => typeParamType = value;
        }

        public Type ShouldBeMoreSpecial {
            get => shouldBeMoreSpecial;
            private set => shouldBeMoreSpecial = value;
        }

        /// <summary>
        /// This overrides whatever message the base received. For typeof(int) and typeof(string) it
        /// reads: Type "System.Int32" is unexpectedly not an ancestor of "System.String".
        /// </summary>
        public override string Message => "Type \"" + TypeParamType + "\" is unexpectedly not an ancestor of \""
                                          + ShouldBeMoreSpecial + "\"";
    }
}

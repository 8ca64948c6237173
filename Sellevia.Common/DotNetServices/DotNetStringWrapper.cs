/*
 * Wraps a string in the shared object slot. WrappedDotNetString casts it back, and ToString
 * returns that string itself, which is null when null was wrapped.
 */
namespace Sellevia.Common.DotNetServices {
    public class DotNetStringWrapper : AbstractWithDotNetObject, IDotNetStringWrapper {
        public string WrappedDotNetString => (string) DotNetObjectContained;

        public DotNetStringWrapper(string wrappedDotNetString) : base(wrappedDotNetString) { }

        public override string ToString() {
            return WrappedDotNetString;
        }

        public object WrappedDotNetObject => DotNetObjectContained;
    }
}

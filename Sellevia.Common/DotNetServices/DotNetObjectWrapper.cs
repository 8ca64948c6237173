/*
 * Wraps any .NET object and exposes it unchanged through WrappedDotNetObject.
 */
namespace Sellevia.Common.DotNetServices {
    public class DotNetObjectWrapper : AbstractWithDotNetObject, IDotNetObjectWrapper {
        public DotNetObjectWrapper(object wrappedDotNetObject) : base(wrappedDotNetObject) { }

        public object WrappedDotNetObject => DotNetObjectContained;
    }
}

/*
 * Holds an arbitrary .NET object and exposes it read-only as DotNetObject.
 */
namespace Sellevia.Common.DotNetServices {
    public class WithDotNetObject : AbstractWithDotNetObject, IWithDotNetObject {
        public WithDotNetObject(object dotNetObject) : base(dotNetObject) { }

        public object DotNetObject => DotNetObjectContained;
    }
}

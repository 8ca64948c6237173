/*
 * Base class that holds one arbitrary .NET object for wrapper subclasses, which read it, and may
 * replace it, through the protected DotNetObjectContained property.
 */
namespace Sellevia.Common.DotNetServices {
    public abstract class AbstractWithDotNetObject {
        private object dotNetObjectContained;

        protected AbstractWithDotNetObject(object dotNetObjectContained) {
            this.dotNetObjectContained = dotNetObjectContained;
        }

        protected object DotNetObjectContained {
            get { return dotNetObjectContained; }
            set { this.dotNetObjectContained = value; }
        }
    }
}

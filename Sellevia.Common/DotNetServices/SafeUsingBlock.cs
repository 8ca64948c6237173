/*
 * Works like a using statement: it runs the function, then disposes the element through
 * InvokeHandler.Finally, even after an exception; a null element is skipped.
 */
using System;

namespace Sellevia.Common.DotNetServices {
    public static class SafeUsingBlock {
        public static void Using(IDisposable element, InvokeHandler.VoidDelegate function) {
            InvokeHandler.Finally(function, DisposeElement, element);
        }

        private static void DisposeElement(IDisposable element) {
            if (element != null) {
                element.Dispose();
            }
        }
    }
}

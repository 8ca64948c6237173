/*
 * Runs a function and then a cleanup function whether or not the first one throws, like
 * try/finally, but a failing cleanup does not hide the first exception.
 */
using System;

namespace Sellevia.Common.DotNetServices {
    public static class InvokeHandler {
        public delegate void VoidDelegate();

        public static void Finally<T>(VoidDelegate functionToExecute, Action<T> finallyFunction, T param) {
            try {
                functionToExecute.Invoke();
            } catch (Exception functionException) {
                try {
                    finallyFunction.Invoke(param);
                } catch (Exception finallyException) {
                    // When the cleanup throws too, both exceptions are wrapped in this namespace's
                    // AggregateException, so neither is lost.
                    throw new AggregateException(functionException, finallyException);
                }

                throw;
            }

            finallyFunction.Invoke(param);
        }

        public static void Finally(VoidDelegate functionToExecute, VoidDelegate finallyFunction) {
            // Reuses the generic overload by passing Execute as the cleanup action and the cleanup
            // delegate as its parameter.
            Finally(functionToExecute, Execute, finallyFunction);
        }

        private static void Execute(VoidDelegate voidDelegate) {
            voidDelegate.Invoke();
        }
    }
}

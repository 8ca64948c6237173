/*
 * An exception that carries several other exceptions and builds its Message from all of theirs. It
 * shares its simple name with System.AggregateException, so the imported namespace decides which
 * one a file gets.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Sellevia.Common.DotNetServices {
    public class AggregateException : Exception {
        private readonly IEnumerable<Exception> exceptions;

        public AggregateException(IEnumerable<Exception> exceptions) {
            this.exceptions = exceptions;
        }

        public AggregateException(params Exception[] exceptions) : this((IEnumerable<Exception>) exceptions) { }

        public IEnumerable<Exception> Exceptions => exceptions;

        public override string Message {
            get {
                // The header has no line break, so the first inner message continues on the
                // header's line and each later message starts on a new one.
                var allMessages = new StringBuilder("One or more Exception has occured at the same time.");

                foreach (var exception in exceptions) {
                    allMessages.AppendLine(exception.Message);
                }

                return allMessages.ToString();
            }
        }
    }
}

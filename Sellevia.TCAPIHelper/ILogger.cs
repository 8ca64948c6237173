/*
 * A logging sink with four severity levels; each call tags its message with the emitting Type.
 */
using System;

namespace Sellevia.TCAPIHelper
{
    public interface ILogger
    {
        void Info(Type type, string message);
        void Error(Type type, string message);
        void Debug(Type type, string message);
        void Warn(Type type, string message);
    }
}

/*
 * Declares a logging contract with one method per severity, plus one taking an exception.
 */
using System;

namespace WindowsDialer
{
    public interface ILogger
    {
        void LogException(Exception exception);
        void LogError(string message);
        void LogWarningMessage(string message);
        void LogInfoMessage(string message);
        void LogDebugMessage(string message);
    }
}

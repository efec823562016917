/*
 * Gives each class a logger named after itself that writes errors to System.Diagnostics.Trace;
 * GetCurrentClassLogger reads the calling method's declaring type to pick the name.
 */
using System.Diagnostics;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging
{
    public interface ILogger
    {
        void ErrorException(string message, Exception exception);
    }

    public static class LogManager
    {
        public static ILogger GetCurrentClassLogger()
        {
            // Frame 1 is the caller of this method, so a call from a static field initialiser
            // names the class holding it; if the method or its type can't be found, the name is
            // null.
            return new TraceLogger(new StackFrame(1).GetMethod()?.DeclaringType?.FullName);
        }

        private class TraceLogger : ILogger
        {
            private readonly string name;

            public TraceLogger(string name)
            {
                this.name = name;
            }

            public void ErrorException(string message, Exception exception)
            {
                // Writes name, message and exception separated by colons; formatting the exception
                // calls its ToString, which adds its type, message and stack trace.
                Trace.TraceError("{0}: {1}: {2}", name, message, exception);
            }
        }
    }
}

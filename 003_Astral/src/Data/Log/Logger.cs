/*
 * Static logging hub that can send messages and exceptions to Sentry and keep an in-memory list of
 * entries for display. LoggingEnabled (on by default) gates Sentry messages, and
 * LocalLoggingEnabled (off by default) gates the local list. Exception capture sends to Sentry
 * whatever LoggingEnabled is set to.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Sockets;
using Newtonsoft.Json;
using Sentry;
using VarDump;

namespace Astral.Data.Log
{
    public static class Logger
    {
        public static ObservableCollection<InternalLog> InternalLogs = new();

        public static bool LocalLoggingEnabled = false;
        public static bool LoggingEnabled = true;

        public static CSharpDumper Dumper = new CSharpDumper();

        public static void LocalLog(string msg, object? data = null)
        {
        }

        public static void Log(string msg)
        {
            if (LocalLoggingEnabled)
            {
                InternalLogs.Add(new InternalLog { Severity = InternalLogLvl.Info, Date = DateTime.Now, Title = "Log", Desc = msg });
            }
        }

        public static void Log(SentryLevel logLvl, string msg, object? data = null)
        {
            try
            {
                if (LoggingEnabled)
                {
                    // The string is verbatim, so each \n stays as the two characters backslash and
                    // n, and the source line breaks and indentation become part of the message
                    // text.
                    SentrySdk.CaptureMessage($@"Msg:{msg}\n\n
                              Data: {(data != null ? JsonConvert.SerializeObject(data) : "None")}\n\n
                              Stack: {Environment.StackTrace}", logLvl);
                }

                if (LocalLoggingEnabled)
                {
                    // Sentry levels map to local ones as Warning to Warning, Error to Error and
                    // Fatal to Exception; Debug, Info and anything else become Info. A null data
                    // object is stored as the text null.
                    var internalLogLvl = InternalLogLvl.Info;
                    if (logLvl == SentryLevel.Warning)
                    {
                        internalLogLvl = InternalLogLvl.Warning;
                    }
                    else if (logLvl == SentryLevel.Error)
                    {
                        internalLogLvl = InternalLogLvl.Error;
                    }
                    else if (logLvl == SentryLevel.Fatal)
                    {
                        internalLogLvl = InternalLogLvl.Exception;
                    }


                    InternalLogs.Add(new InternalLog { Severity = internalLogLvl, Date = DateTime.Now, Title = msg, Desc = JsonConvert.SerializeObject(data) });
                }
            }
            catch
            {
            }
        }

        public static void CaptureException(Exception cex)
        {
            // HTTP and socket exceptions, including their subclasses, are neither listed nor sent.
            // The empty catch keeps logging from ever throwing back to the caller.
            if (!(cex is HttpRequestException || cex is SocketException))
            {
                try
                {
                    if (LocalLoggingEnabled)
                    {
                        InternalLogs.Add(new InternalLog { Severity = InternalLogLvl.Exception, Date = DateTime.Now, Title = cex.Message, Desc = JsonConvert.SerializeObject(cex) });
                    }

                    SentrySdk.CaptureException(cex);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}

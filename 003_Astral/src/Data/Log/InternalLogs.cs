/*
 * In-app log entry with a severity level, title, description and timestamp, plus display helpers
 * for an icon path and a formatted date.
 */
using System;

namespace Astral.Data.Log
{
    public enum InternalLogLvl
    {
        Exception,
        Error,
        Warning,
        Info
    }

    public class InternalLog
    {
        public InternalLogLvl Severity { get; set; }

        public string SeverityIcon
        {
            get
            {
                // Info, and any value outside the three checked levels, falls through to the info
                // icon.
                if (Severity == InternalLogLvl.Exception)
                {
                    return "/Content/Icons/explosion.png";
                }
                else if (Severity == InternalLogLvl.Error)
                {
                    return "/Content/Icons/error.png";
                }
                else if (Severity == InternalLogLvl.Warning)
                {
                    return "/Content/Icons/warning.png";
                }
                else
                {
                    return "/Content/Icons/info.png";
                }
            }
        }

        public string Title { get; set; }
        public string Desc { get; set; }
        public DateTime Date { get; set; }

        public string FormattedDate
        {
            get
            {
                // "G" is the current culture's short date plus long time pattern.
                return Date.ToString("G");
            }
        }
    }
}

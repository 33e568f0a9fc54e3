/*
 * Carries navigation event data: a target page plus two boolean flags, GoBack and
 * RestoreMainWindow.
 */
using Astral.Data.Enums;
using Astral.WinUI.Helpers;
using System;

namespace Astral.Core.Data.Events
{
    public class AstralNavArgs: EventArgs
    {
        public Astral.Data.Enums.PageEnum NavTo { get; set; }
        public bool GoBack { get; set; }
        public bool RestoreMainWindow { get; set; }
        public AstralNavArgs() { }
    }
}

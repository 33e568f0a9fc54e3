/*
 * Event data naming which preferences changed, as one PrefTypeEnum value.
 */
using System;

namespace Astral.Core.Data.Events
{
    public class PrefsChangedArgs: EventArgs
    {
        public Astral.Data.Enums.PrefTypeEnum PrefsChanged { get; set; }
    }
}

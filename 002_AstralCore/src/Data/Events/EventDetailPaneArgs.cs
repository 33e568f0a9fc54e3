/*
 * Event data pairing an EventDetailAction value with a PageEnum location.
 */
using Astral.Data.Enums;
using System;

namespace Astral.Core.Data.Events
{
    public class EventDetailPaneArgs : EventArgs
    {
        public EventDetailAction Action { get; set; }
        public PageEnum Location { get; set; }
    }
}

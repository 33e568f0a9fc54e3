/*
 * Exposes one calendar cell to UI Automation, reporting its selection state, name, value and
 * control type, and letting clients select it, change its selection or scroll it into view. Cell
 * data comes from the owning CalendarItem's DataContext when that is a CalendarItemInfo, and the
 * enclosing SfCalendar is found by walking up the visual tree on each access. Select routes
 * through the calendar's click handling. AddToSelection sets the item's flag directly, and only
 * when the calendar's own peer reports multiple selection. Week header cells are named with the
 * full weekday name, formatted with the calendar's language and calendar system.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Syncfusion.UI.Xaml.Calendar;

using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Core;
using Windows.Globalization;
using Windows.Globalization.DateTimeFormatting;
namespace Syncfusion.UI.Xaml.Automation.Peers
{
    public class CalendarItemAutomationPeer : FrameworkElementAutomationPeer, IScrollItemProvider, ISelectionItemProvider, IValueProvider
    {
        public bool IsSelected
        {
            get
            {
                // Selected is one bit of a flags value, so a cell can be selected while also being
                // Today or Blackout; a cell without item info counts as unselected.
                return CalendarItemInfo != null && CalendarItemInfo.DateInfo.Contains(CalendarDateInfo.Selected);
            }
        }

        public CalendarItemAutomationPeer(CalendarItem control):base(control)
        {
        }

        public IRawElementProviderSimple SelectionContainer
        {
            get
            {
                if (this.Parent != null)
                {
                    // The container is the provider for the peer of the nearest SfCalendar
                    // ancestor, or null when there is no such ancestor or peer.
                    var ap = FrameworkElementAutomationPeer.CreatePeerForElement(Parent as Microsoft.UI.Xaml.UIElement);
                    if (ap != null)
                        return ProviderFromPeer(ap);
                }
                return null;
            }
        }

        private CalendarItem Calendaritem
        {
            get { return Owner as CalendarItem; }
        }

        public bool IsReadOnly
        {
            get { return this.Calendaritem.IsEnabled; }
        }

        private SfCalendar Parent
        {
            // Looked up on every access rather than cached, so it follows the current visual tree;
            // null when the cell is not inside an SfCalendar.
            get { return this.Calendaritem.FindAscendant<SfCalendar>(); }
        }

        public string Value
        {
            get
            {
                if (this.CalendarItemInfo == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.CalendarItemInfo.DisplayText;
                }
            }
        }

        private CalendarItemInfo CalendarItemInfo
        {
            get
            {
                // Item info exists only while the DataContext is a CalendarItemInfo; the members
                // below treat null as no data and fall back.
                if (this.Calendaritem != null && this.Calendaritem.DataContext is CalendarItemInfo)
                {
                    return this.Calendaritem.DataContext as CalendarItemInfo;
                }
                return null;
            }
        }

        private bool CanSelectItem
        {
            get
            {
                // FromElement returns an existing peer without creating one, so if the calendar
                // has no peer yet this yields false and AddToSelection does nothing.
                var parent = this.Owner.FindAscendant(typeof(SfCalendar)) as SfCalendar;
                if (parent != null)
                {
                    var peer = FrameworkElementAutomationPeer.FromElement(parent) as CalendarAutomationPeer;
                    if (peer != null)
                        return peer.CanSelectMultiple;
                }
                return false;
            }
        }

        public void AddToSelection()
        {
            // The Selected flag is set on the item info itself, bypassing the calendar's click
            // handling and its selection mode checks.
            if (this.CalendarItemInfo != null && this.Calendaritem.IsEnabled)
            {
                if (this.CanSelectItem == true)
                {
                    this.CalendarItemInfo.Add(CalendarDateInfo.Selected);
                }
            }
        }

        public void RemoveFromSelection()
        {
            // Removal clears the flag whether or not the cell is enabled.
            if (this.CalendarItemInfo != null)
            {
                this.CalendarItemInfo.Remove(CalendarDateInfo.Selected);
            }
        }

        public void Select()
        {
            if (this.Calendaritem.IsEnabled)
            {
                if (this.Parent != null)
                {
                    // Uses the same path as a user click, so the calendar's selection mode decides
                    // what actually happens.
                    Parent.OnCalendarItemClicked(Calendaritem);
                }
            }
        }

        public void SetValue(string value)
        {
            return;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.DataItem;
        }

        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            // This peer implements all three patterns itself.
            if ( patternInterface == PatternInterface.ScrollItem ||
                patternInterface == PatternInterface.SelectionItem ||
                patternInterface == PatternInterface.Value )
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }

        protected override string GetNameCore()
        {
            if (this.CalendarItemInfo != null)
            {
                if (CalendarItemInfo.ItemType == CalendarItemType.Week)
                {
                    // Without a parent calendar a week cell falls through to the base name. With
                    // an English language setting, a cell dated on a Monday is named "Monday".
                    if (Parent != null)
                    {
                        GeographicRegion geographicRegion = new GeographicRegion();
                        // The two-letter code of the user's geographic region is passed to the
                        // formatter alongside the calendar's language.
                        string regionCode = geographicRegion.CodeTwoLetter;
                        var dateFormat = new DateTimeFormatter("{dayofweek.full}", new List<string>() { Parent.Language }, regionCode, Parent.CalendarIdentifier, ClockIdentifiers.TwelveHour);
                        return dateFormat.Format(this.CalendarItemInfo.Date);
                    }
                }
                else
                {
                    return CalendarItemInfo.DisplayText;
                }
            }
            return base.GetNameCore();
        }

        protected override bool IsControlElementCore()
        {
            // Cells that are not Visible are left out of both the control and content views.
            return this.Calendaritem.Visibility == Visibility.Visible;
        }

        protected override bool IsContentElementCore()
        {
            return this.Calendaritem.Visibility == Visibility.Visible;
        }

        protected override string GetLocalizedControlTypeCore()
        {
            if (CalendarItemInfo != null)
            {
                if (CalendarItemInfo.ItemType == CalendarItemType.Week)
                {
                    return "text";
                }
                else
                {
                    return "calendar item";
                }
            }
            else
            {
                return "calendar item";
            }
        }

        protected override string GetClassNameCore()
        {
            // Week cells report TextBlock, matching the "text" localized type above.
            if (CalendarItemInfo?.ItemType == CalendarItemType.Week)
            {
                return "TextBlock";
            }
            return "CalendarItem";
        }

        public void ScrollIntoView()
        {
            if (this.CalendarItemInfo != null)
            {
                // Scrolling works by moving the parent calendar's display date to this cell's
                // date.
                this.Parent.SetDisplayDate(this.CalendarItemInfo.Date);
            }
        }
    }
}

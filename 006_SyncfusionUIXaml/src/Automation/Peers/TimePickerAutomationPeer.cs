using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Syncfusion.UI.Xaml.Editors;
using System;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    ///  Exposes types and members that implement the infrastructure for accessibility through computer technology client programs. This allows the UI Automation framework to access the control.
    /// </summary>
    public class TimePickerAutomationPeer : FrameworkElementAutomationPeer, IValueProvider, IExpandCollapseProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimePickerAutomationPeer" /> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public TimePickerAutomationPeer(SfTimePicker control) : base(control)
        {

        }
        /// <summary>
        /// Gets a value indicating whether the control is read only.
        /// </summary>
        public bool IsReadOnly
        {
            // Only an EditMode of None counts as read only.
            get { return this.TimePicker.EditMode == DateTimeEditMode.None; }
        }
        /// <summary>
        /// Gets a value indicating whether the dropdown is open.
        /// </summary>
        public ExpandCollapseState ExpandCollapseState
        {
            get { return !this.TimePicker.IsDropDownOpen() ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded; }
        }
        /// <summary>
        /// Gets time picker.
        /// </summary>
        private SfTimePicker TimePicker
        {
            get { return (SfTimePicker)Owner; }
        }
        /// <summary>
        /// Gets the value host.
        /// </summary>
        string IValueProvider.Value
        {
            // With no time selected the value is null; otherwise it is the offset's default
            // ToString, which includes the date and offset.
            get { return this.TimePicker.SelectedTime.HasValue ? this.TimePicker.SelectedTime!.Value.ToString() : null!; }
        }
        /// <summary>
        /// Sets the value host.
        /// </summary>
        /// <param name="value">The value.</param>
        void IValueProvider.SetValue(string value)
        {
            DateTimeOffset dateTimeOffset;
           
            // The display format, parsed with the current UI culture, is tried first so that text
            // in the shown format round-trips.
            if (DateTimeOffset.TryParseExact(value, TimePicker.DisplayTimeFormat, CultureInfo.CurrentUICulture.DateTimeFormat, DateTimeStyles.None, out dateTimeOffset))
            {
                this.TimePicker.SetSelectedTime(this.TimePicker.SelectedTime, dateTimeOffset);
            }
            else
            {
                // The fallback parses the general forms with the UI culture too; text that neither
                // parse accepts leaves the selected time unchanged.
                if (DateTimeOffset.TryParse(value, CultureInfo.CurrentUICulture.DateTimeFormat, DateTimeStyles.None, out dateTimeOffset))
                {
                    this.TimePicker.SetSelectedTime(this.TimePicker.SelectedTime, dateTimeOffset);
                }
            }
        }
        /// <summary>
        /// Hides all child items of the element.
        /// </summary>
        public void Collapse()
        {
            TimePicker.CloseFlyout();
        }
        /// <summary>
        /// Shows all child items of the element.
        /// </summary>
        public void Expand()
        {
            TimePicker.OpenFlyout();
        }
        /// <summary>
        /// Raises time changed event.
        /// </summary>
        /// <param name="value">The value.</param>
        internal virtual void RaiseTimeChangedEvent(DateTimeOffset? value)
        {
            var localizedString = string.Empty;
            if (value.HasValue)
            {
                // Only the DisplayTimeFormat part is spoken, and the offset is dropped.
                localizedString = value.Value.DateTime.ToString(this.TimePicker.DisplayTimeFormat, CultureInfo.CurrentUICulture.DateTimeFormat);
            }
            // The pieces are joined with no separators, so the name runs straight into "Time
            // Changed" and the time.
            this.RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.MostRecent, this.GetName() + "Time Changed" + localizedString, "Time Value Change");
        }
        /// <summary>
        /// Gets the element that implement a supported pattern.
        /// </summary>
        /// <param name="patternInterface">A value from the <see cref="PatternInterface"/> enumeration.</param>
        /// <returns>An object that is cast as the provider of the specified pattern if the method of the derived <see cref="AutomationPeer" /> class is studied. An instance of a derived object exposes the element. Otherwise, this method can return null</returns>
        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            if (patternInterface == PatternInterface.Value || patternInterface == PatternInterface.ExpandCollapse)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Gets the control type for the GetAutomationControlTypeCore element.
        /// </summary>
        /// <returns>The <see cref="AutomationControlType.Custom" /> enumeration value.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            // Custom type, so GetLocalizedControlTypeCore supplies the name clients speak.
            return AutomationControlType.Custom;
        }
        /// <summary>
        /// Get the string name for the control and LocalizedControlType property.
        /// </summary>
        /// <returns>The string value as "time picker".</returns>
        protected override string GetLocalizedControlTypeCore()
        {
            return "time picker";
        }
        /// <summary>
        /// Gets the name of the control.
        /// </summary>
        /// <returns>
        /// Control name as a string.
        /// </returns>
        protected override string GetNameCore()
        {
            var value = base.GetNameCore();
            if (string.IsNullOrEmpty(value) && TimePicker != null)
            {
                // Only a string header is used as the fallback name.
                if (TimePicker.Header is string)
                {
                    var header = TimePicker.Header.ToString();
                    value = string.IsNullOrEmpty(header) ? value : header;
                }
            }
            return value;
        }

    }
}

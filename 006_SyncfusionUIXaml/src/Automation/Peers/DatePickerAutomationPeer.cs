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
    public class DatePickerAutomationPeer : FrameworkElementAutomationPeer, IValueProvider, IExpandCollapseProvider
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="DatePickerAutomationPeer"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public DatePickerAutomationPeer(SfDatePicker control) : base(control)
        {

        }

        /// <summary>
        /// Gets the value indicating whether the date picker EditMode is set to none.
        /// </summary>
        public bool IsReadOnly
        {
            // Only an EditMode of None counts as read only.
            get { return this.DatePicker.EditMode == DateTimeEditMode.None; }
        }
        /// <summary>
        /// Gets a value indicating whether the dropdown is open.
        /// </summary>
        public ExpandCollapseState ExpandCollapseState
        {
            // IsDropDownOpen is a method on the picker, not a property.
            get { return !this.DatePicker.IsDropDownOpen() ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded; }
        }
        /// <summary>
        /// Gets date picker.
        /// </summary>
        private SfDatePicker DatePicker
        {
            get { return (SfDatePicker)Owner; }
        }
        /// <summary>
        /// Gets the value host.
        /// </summary>
        string IValueProvider.Value
        {
            // With no date selected the value is null; otherwise it is the offset's default
            // ToString, which may not match DisplayDateFormat.
            get { return this.DatePicker.SelectedDate.HasValue ? this.DatePicker.SelectedDate!.Value.ToString() : null!; }
        }
        /// <summary>
        /// Sets the value host.
        /// </summary>
        /// <param name="value">The value </param>
        void IValueProvider.SetValue(string value)
        {
            DateTimeOffset dateTimeOffset;
          
            // The display format, parsed with the current UI culture, is tried first so that text
            // in the shown format round-trips.
            if (DateTimeOffset.TryParseExact(value, this.DatePicker.DisplayDateFormat, CultureInfo.CurrentUICulture.DateTimeFormat, DateTimeStyles.None, out dateTimeOffset))
            {
                // The old date is passed along with the new one, presumably for change
                // notification.
                this.DatePicker.SetSelectedDate(this.DatePicker.SelectedDate, dateTimeOffset);
            }
            else
            {
                // The fallback parses the general forms with the UI culture too; text that neither
                // parse accepts leaves the selected date unchanged.
                if (DateTimeOffset.TryParse(value, CultureInfo.CurrentUICulture.DateTimeFormat, DateTimeStyles.None, out dateTimeOffset))
                {
                    this.DatePicker.SetSelectedDate(this.DatePicker.SelectedDate, dateTimeOffset);
                }
            }
        }
        /// <summary>
        /// Hides all child items of the element.
        /// </summary>
        public void Collapse()
        {
            DatePicker.CloseFlyout();
        }
        /// <summary>
        /// Shows all child items of the element.
        /// </summary>
        public void Expand()
        {
            DatePicker.OpenFlyout();
        }
        /// <summary>
        /// Raises Date Changed event.
        /// </summary>
        /// <param name="value">The value.</param>
        internal virtual void RaiseDateChangedEvent(DateTimeOffset? value)
        {
            var localizedString = string.Empty;
            if (value.HasValue)
            {
                // The DateTime part is used, so the offset is dropped from the spoken text.
                localizedString = value.Value.DateTime.ToString(this.DatePicker.DisplayDateFormat, CultureInfo.CurrentUICulture.DateTimeFormat);
            }
            // The pieces are joined with no separators, for example "Start" + "Date Changed" +
            // "1/2/2024".
            this.RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.MostRecent, this.GetName() + "Date Changed" + localizedString, "Date Value Change");
        }
        /// <summary>
        /// Gets the element property that implement a supported pattern.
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
        /// Get the string name for the control and LocalizedControlType Property
        /// </summary>
        /// <returns>The string value as "date picker"</returns>
        protected override string GetLocalizedControlTypeCore()
        {
            return "date picker";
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
            if (string.IsNullOrEmpty(value) && DatePicker != null)
            {
                // Only a string header is used as the fallback name.
                if (DatePicker.Header is string)
                {
                    var header = DatePicker.Header.ToString();
                    value = string.IsNullOrEmpty(header) ? value : header;
                }
            }
            return value;
        }

    }
}

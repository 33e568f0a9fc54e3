using Syncfusion.UI.Xaml.Editors;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using System;
using System.Globalization;
namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Provides access to user interface (UI) items for automation clients such as UI testing tools.
    /// </summary>
    /// <seealso cref="Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer" />
    /// <seealso cref="Microsoft.UI.Xaml.Automation.Provider.IValueProvider" />
    public class DateTimeSpinnerBaseAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DateTimeSpinnerBaseAutomationPeer" /> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public DateTimeSpinnerBaseAutomationPeer(DateTimeSpinnerBase control) : base(control)
        {

        }
        /// <summary>
        /// Gets a value indicating whether the element that is associated with this Microsoft Automation peer is read-only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly
        {
            // Always writable from automation, whatever the control's own state.
            get { return false; }
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        string IValueProvider.Value
        {
            // With no value the result is null; otherwise it is the offset's default ToString, not
            // DisplayDateTimeFormat.
            get { return DateTimeSpinner.SelectedDateTime.HasValue ? DateTimeSpinner.SelectedDateTime.Value.ToString() : null!; }
        }
        /// <summary>
        /// Gets the date time spinner.
        /// </summary>
        /// <value>The date time spinner.</value>
        private DateTimeSpinnerBase DateTimeSpinner
        {
            get { return (DateTimeSpinnerBase)Owner; }
        }
        /// <summary>
        /// Sets the value of the UI item represented by the automation peer.
        /// </summary>
        /// <param name="value">The value to set.</param>
        void IValueProvider.SetValue(string value)
        {
            DateTimeOffset dateTimeOffset;
          
            // The display format, parsed with the current UI culture, is tried first so that text
            // in the shown format round-trips.
            if (DateTimeOffset.TryParseExact(value, DateTimeSpinner.DisplayDateTimeFormat, CultureInfo.CurrentUICulture.DateTimeFormat, DateTimeStyles.None, out dateTimeOffset))
            {
                // The property is set directly, unlike the pickers, which go through
                // SetSelectedDate.
                DateTimeSpinner.SelectedDateTime = dateTimeOffset;
            }
            else
            {
                // The fallback parses the general forms with the UI culture too; text that neither
                // parse accepts leaves the selected date and time unchanged.
                if (DateTimeOffset.TryParse(value, CultureInfo.CurrentUICulture.DateTimeFormat, DateTimeStyles.None, out dateTimeOffset))
                {
                    DateTimeSpinner.SelectedDateTime = dateTimeOffset;
                }
            }
        }
        /// <summary>
        /// Raises the selected date time changed event.
        /// </summary>
        /// <param name="value">The value.</param>
        internal virtual void RaiseSelectedDateTimeChangedEvent(DateTimeOffset? value)
        {
            var localizedString = string.Empty;
            if (value.HasValue)
            {
                // The culture's general format is used here, not DisplayDateTimeFormat, and the
                // offset is dropped.
                localizedString = value.Value.DateTime.ToString(CultureInfo.CurrentUICulture.DateTimeFormat);
            }
            // The pieces are joined with no separators between the name, the label and the value.
            this.RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.MostRecent, this.GetName() + "SelectedDateTime Changed" + localizedString, "DateTime Value Change");
        }
        /// <summary>
        /// Gets the element that implement a supported pattern.
        /// </summary>
        /// <param name="patternInterface">A value from the <see cref="PatternInterface" /> enumeration.</param>
        /// <returns>
        /// An object that is cast as the provider of the specified pattern if the method of the derived <see cref="AutomationPeer" /> class is studied. An instance of a derived object exposes the element. Otherwise, this method can return null.
        /// </returns>
        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            if (patternInterface == PatternInterface.Value)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Gets the control type for the element that is associated with the automation peer.
        /// </summary>
        /// <returns>
        /// <see cref="AutomationControlType" /> enumeration value.
        /// </returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            // Reported as a Spinner even though only the Value pattern is exposed.
            return AutomationControlType.Spinner;
        }
        /// <summary>
        /// Gets the name of the localized control type.
        /// </summary>
        /// <returns>The control name.</returns>
        protected override string GetLocalizedControlTypeCore()
        {
            return "date time spinner";
        }
    }
}

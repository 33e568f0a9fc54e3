using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Syncfusion.UI.Xaml.Editors;
using System;
namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Exposes types and members that implement the infrastructure for accessibility through computer technology client programs. This allows the UI Automation framework to access the control.
    /// </summary>
    public class NumberBoxAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumberBoxAutomationPeer" /> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public NumberBoxAutomationPeer(SfNumberBox control) : base(control)
        {

        }
        /// <summary>
        /// Gets a value indicating whether the control is read only.
        /// </summary>
        public bool IsReadOnly
        {
            // A box that is not editable is reported as read only, even though SetValue below does
            // not check this.
            get { return !NumberBox.IsEditable; }
        }
        /// <summary>
        /// Gets the value that is added/subtracted when the spinner buttons are clicked.
        /// </summary>
        public double LargeChange
        {
            get { return this.NumberBox.LargeChange; }
        }
        /// <summary>
        /// Gets the maximum range value supported by the provider.
        /// </summary>
        public double Maximum
        {
            get { return this.NumberBox.Maximum; }
        }
        /// <summary>
        /// Gets the minimum range value supported by the <see cref="NumberBoxAutomationPeer" />.
        /// </summary>
        public double Minimum
        {
            get { return this.NumberBox.Minimum; }
        }
        /// <summary>
        /// Gets the increment of a single step for the control.
        /// </summary>
        public double SmallChange
        {
            get { return this.NumberBox.SmallChange; }
        }
        /// <summary>
        /// Gets the value host.
        /// </summary>
        double IRangeValueProvider.Value
        {
            // An empty box is reported as NaN, because the pattern's value cannot be null.
            get { return NumberBox.Value.HasValue ? NumberBox.Value.Value : Double.NaN; }
        }
        /// <summary>
        /// Gets the number box.
        /// </summary>
        private SfNumberBox NumberBox
        {
            get { return (SfNumberBox)Owner; }
        }
        /// <summary>
        /// Sets the value host.
        /// </summary>
        /// <param name="value">The value.</param>
        public void SetValue(double value)
        {
            // The dependency property is written directly, so this code applies no clamp to
            // Minimum and Maximum and makes no check on IsReadOnly.
            NumberBox.SetValue(SfNumberBox.ValueProperty, value);
        }
        /// <summary>
        /// Raises the value changed event.
        /// </summary>
        /// <param name="value">The value.</param>
        internal virtual void RaiseValueChangedEvent(double? value)
        {
            // A null value adds nothing, and a non-null one is appended with the current culture's
            // formatting and no separator, for example "QtyValue Changed5".
            this.RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.MostRecent, this.GetName() + "Value Changed" + value, "Value Change");
        }
        /// <summary>
        /// Gets the element that a supported pattern.
        /// </summary>
        /// <param name="patternInterface">A value from the <see cref="PatternInterface"/> enumeration.</param>
        /// <returns>An object that is cast as the provider of the specified pattern if the method of the derived <see cref="AutomationPeer" /> class is studied. An instance of a derived object exposes the element. Otherwise, this method can return null</returns>
        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            // Only RangeValue is offered, so clients read and write the number but not the text.
            if (patternInterface == PatternInterface.RangeValue)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Gets the control type for the GetAutomationControlTypeCore element.
        /// </summary>
        /// <returns>AutomationControlType.Spinner enumeration value.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Spinner;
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
            if (string.IsNullOrEmpty(value) && NumberBox != null)
            {
                // Only a string header is used as the fallback name.
                if (NumberBox.Header is string)
                {
                    var header = NumberBox.Header.ToString();
                    value = string.IsNullOrEmpty(header) ? value : header;
                }
            }
            return value;
        }
    }
}

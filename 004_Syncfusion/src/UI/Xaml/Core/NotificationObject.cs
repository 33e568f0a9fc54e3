using System.ComponentModel;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// Base of the library's data objects that tell bindings about their property changes.
    /// </summary>
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

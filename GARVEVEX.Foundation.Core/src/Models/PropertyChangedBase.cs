using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GARVEVEX.Foundation.Core.Models
{
    /// <summary>
    /// Base of bindable models: raises PropertyChanged for a named property.
    /// </summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

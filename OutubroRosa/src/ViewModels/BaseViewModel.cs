/*
 * Base for view models that raise PropertyChanged through Notify.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OutubroRosa.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected BaseViewModel()
        {
        }

        /// <summary>
        /// When a setter calls this with no argument, CallerMemberName supplies that property's
        /// name.
        /// </summary>
        protected void Notify([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Extends the Forms switch with two bindable string properties holding on and off labels, which
 * default to "Sim" and "Não"; nothing in this class draws them.
 */
using Xamarin.Forms;

namespace OutubroRosa
{
    public class CustomSwitch : Switch
    {
        public static readonly BindableProperty TextOnProperty =
            BindableProperty.Create<CustomSwitch, string>(p => p.TextOn, "Sim");

        public static readonly BindableProperty TextOffProperty =
        BindableProperty.Create<CustomSwitch, string>(p => p.TextOff, "Não");

        /// <summary>
        /// Wraps the bindable property, so XAML bindings and styles reach the same stored value.
        /// </summary>
        public string TextOn
        {
            get { return (string)GetValue(TextOnProperty); }
            set { SetValue(TextOnProperty, value); }
        }

        public string TextOff
        {
            get { return (string)GetValue(TextOffProperty); }
            set { SetValue(TextOffProperty, value); }
        }
    }
}

using System;
using Xamarin.Forms;

namespace OutubroRosa
{
    /// <summary>
    /// An image that raises OnClicked when tapped.
    /// </summary>
    public class ImageButton : Image
    {
        public event EventHandler OnClicked;

        public ImageButton()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => OnClicked?.Invoke(this, e);
            GestureRecognizers.Add(tap);
        }
    }
}

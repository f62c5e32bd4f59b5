using System;
using OutubroRosa.ViewModels.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(OutubroRosa.Droid.CallService))]
namespace OutubroRosa.Droid
{
    /// <summary>
    /// Opens the phone's dialler with the number.
    /// </summary>
    public class CallService : ICallService
    {
        public void CallTo(string phoneNumber)
        {
            Device.OpenUri(new Uri("tel:" + phoneNumber));
        }
    }
}

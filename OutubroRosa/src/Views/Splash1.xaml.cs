/*
 * Hides the navigation bar and back button, then pushes Splash2 without animation after a
 * platform-dependent delay.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OutubroRosa.Views
{
	public partial class Splash1 : ContentPage
	{
		public Splash1 ()
		{
			this.InitializeComponent ();

			NavigationPage.SetHasBackButton(this, false);
			NavigationPage.SetHasNavigationBar(this, false);
				

			LoadSecondScreen();
		}

		public async Task LoadSecondScreen()
		{  
			await Task.Run(async() => {

				if (Device.OS == TargetPlatform.Android) {

					await Task.Delay(3000);

				} else {

					await Task.Delay(1000);	 

				}

				// Navigation must run on the main thread, because the delay ran inside Task.Run
				// off that thread.
				Device.BeginInvokeOnMainThread(() => this.Navigation.PushAsync(new Splash2(), false));

			});
		}
	}
}

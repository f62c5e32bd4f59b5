using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.CodeDom.Compiler;

namespace OutubroRosa.Views
{
	public class Splash1 : ContentPage
	{
		public Splash1 ()
		{
			this.InitializeComponent ();

			NavigationPage.SetHasBackButton(this, false);
			NavigationPage.SetHasNavigationBar(this, false);
				

			// Started unawaited, as constructors cannot await.
			LoadSecondScreen();
		}

		public async System.Threading.Tasks.Task LoadSecondScreen()
		{  
			await System.Threading.Tasks.Task.Run(async() => {

				if (Device.OS == TargetPlatform.Android) {

					await System.Threading.Tasks.Task.Delay(3000);

				} else {

					await System.Threading.Tasks.Task.Delay(1000);	 

				}

				// The delay ends on a pool thread, so navigation is marshalled to the main thread;
				// false skips the push animation.
				Device.BeginInvokeOnMainThread(() => this.Navigation.PushAsync(new Splash2(), false));

			});
		}

		private void InitializeComponent ()
		{
			this.LoadFromXaml (typeof(Splash1));
		}
	}
}

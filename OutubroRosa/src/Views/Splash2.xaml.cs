/*
 * Hides the navigation bar and back button, waits three seconds on a background task, then pushes
 * MainView without animation.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OutubroRosa.Views
{
	public partial class Splash2 : ContentPage
	{
		public Splash2 ()
		{
			this.InitializeComponent ();

			NavigationPage.SetHasBackButton(this, false);
			NavigationPage.SetHasNavigationBar(this, false);

			LoadMainView();
		}

		public async Task LoadMainView()
		{  
			await Task.Run(async() => {

				await Task.Delay(3000);

				// Marshals the push to the main thread, since code after the delay runs off it.
				Device.BeginInvokeOnMainThread(() => 
					{				

						this.Navigation.PushAsync(new MainView(), false);

					});					

			});
		}
	}
}

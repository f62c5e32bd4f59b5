using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.CodeDom.Compiler;

namespace OutubroRosa.Views
{
	public class Splash2 : ContentPage
	{
		public Splash2 ()
		{
			this.InitializeComponent ();

			NavigationPage.SetHasBackButton(this, false);
			NavigationPage.SetHasNavigationBar(this, false);

			// Unawaited; timing starts at construction.
			LoadMainView();
		}

		public async System.Threading.Tasks.Task LoadMainView()
		{  
			await System.Threading.Tasks.Task.Run(async() => {

				await System.Threading.Tasks.Task.Delay(3000);

				// The delay finishes off the UI thread, so the push is sent to the main thread.
				Device.BeginInvokeOnMainThread(() => 
					{				

						this.Navigation.PushAsync(new MainView(), false);

					});					

			});
		}

		private void InitializeComponent ()
		{
			this.LoadFromXaml (typeof(Splash2));
		}
	}
}

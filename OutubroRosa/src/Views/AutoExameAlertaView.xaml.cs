/*
 * Code-behind for the AutoExame reminder page. It hides the navigation bar, creates its view
 * model, and swaps the BtnBell image between notificacaosim.png and notificacaonao.png to match
 * Alertar.
 */
using System;
using OutubroRosa.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OutubroRosa.Views
{
	public partial class AutoExameAlertaView : ContentPage
	{
		public AutoExameAlertaView()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = new AutoExameAlertaViewModel();

			var bell = this.FindByName<ImageButton>("BtnBell");
			var vm = (AutoExameAlertaViewModel)this.BindingContext;
			if (vm.Alertar)
			{
				bell.Source = "notificacaosim.png";
			}
			else
			{

				bell.Source = "notificacaonao.png";
			}

		}



		protected void ChangeStyle(object sender, EventArgs e)
		{
			var vm = (AutoExameAlertaViewModel)this.BindingContext;
			// Alert runs first so that the image chosen below reflects the state after the toggle
			// and save.
			vm.Alert();
			var bell = this.FindByName<ImageButton>("BtnBell");

			if (vm.Alertar)
			{
				bell.Source = "notificacaosim.png";
			}
			else
			{

				bell.Source = "notificacaonao.png";
			}
		}
	}
}

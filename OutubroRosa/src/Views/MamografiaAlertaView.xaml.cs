/*
 * Code-behind for the Mamografia reminder page. It builds its view model, hides the navigation
 * bar, and keeps the BtnBell image in step with the model's Alertar flag, both at load and after
 * each press.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using OutubroRosa.ViewModels;
using OutubroRosa.ViewModels.Services;

namespace OutubroRosa.Views
{
	public partial class MamografiaAlertaView : ContentPage
	{
		public MamografiaAlertaView()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = new MamografiaAlertaViewModel();

			var bell = this.FindByName<ImageButton>("BtnBell");


			// Each press goes through ChangeStyle, which toggles the flag via the view model and
			// then redraws the bell.
			bell.OnClicked += ChangeStyle;


			var vm = (MamografiaAlertaViewModel)this.BindingContext;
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
			var vm = (MamografiaAlertaViewModel)this.BindingContext;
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

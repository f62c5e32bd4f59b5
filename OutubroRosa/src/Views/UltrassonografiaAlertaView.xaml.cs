/*
 * Code-behind for the Ultrassonografia reminder page. It hides the navigation bar, binds a new
 * view model, and shows notificacaosim.png or notificacaonao.png on BtnBell according to Alertar.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using OutubroRosa.ViewModels;
using OutubroRosa.ViewModels.Services;

namespace OutubroRosa.Views
{
	public partial class UltrassonografiaAlertaView : ContentPage
	{
		public UltrassonografiaAlertaView()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = new UltrassonografiaAlertaViewModel();

			var bell = this.FindByName<ImageButton>("BtnBell");


			bell.OnClicked += ChangeStyle;


			// The view model's constructor has already loaded the stored record, so the first
			// image reflects the saved flag.
			var vm = (UltrassonografiaAlertaViewModel)this.BindingContext;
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
			var vm = (UltrassonografiaAlertaViewModel)this.BindingContext;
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

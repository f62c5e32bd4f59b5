using System.Threading.Tasks;
using Xamarin.Forms;
using OutubroRosa.ViewModels.Services;

namespace OutubroRosa.Views.Services
{
	/// <summary>
	/// Opens pages on the navigation stack of the application's main page.
	/// </summary>
	public class NavigationService : INavigationService
	{
		/// <summary>
		/// Pushes the page for the value; one without a page (MainPage, ExamesInfo) opens nothing.
		/// </summary>
		public Task NavigateTo(AppPages page, object param = null)
		{
			Page pagina;
			switch (page)
			{
				case AppPages.Mamografia: pagina = new MamografiaAlertaView(); break;
				case AppPages.MamografiaInfo: pagina = new MamografiaInfoView(); break;
				case AppPages.Ultrassonografia: pagina = new UltrassonografiaAlertaView(); break;
				case AppPages.UltrassonografiaInfo: pagina = new UltrassonografiaInfoView(); break;
				case AppPages.AutoExame: pagina = new AutoExameAlertaView(); break;
				case AppPages.AutoExameInfo: pagina = new AutoExameInfoView(); break;
				case AppPages.Exames: pagina = new ExamesView(); break;
				default: return Task.FromResult(0);
			}
			return Application.Current.MainPage.Navigation.PushAsync(pagina);
		}

		public Task Back()
		{
			return Application.Current.MainPage.Navigation.PopAsync();
		}
	}
}

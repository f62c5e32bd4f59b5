using Xamarin.Forms;
using OutubroRosa.ViewModels;

namespace OutubroRosa.Views
{
	/// <summary>
	/// Shows the text of the tip that opened the app.
	/// </summary>
	public partial class DicaView : ContentPage
	{
		public DicaView(string dica)
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = new DicaViewModel();
			Dica.Text = dica;
		}
	}
}

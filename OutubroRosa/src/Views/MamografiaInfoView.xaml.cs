/*
 * Builds the page from its XAML; no binding context is set.
 */
using Xamarin.Forms;

namespace OutubroRosa.Views
{
	public partial class MamografiaInfoView : ContentPage
	{
		public MamografiaInfoView()
		{
			InitializeComponent();
		}
	}
}

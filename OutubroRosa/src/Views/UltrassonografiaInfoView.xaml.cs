/*
 * Builds the page from its XAML; no binding context is set.
 */
using Xamarin.Forms;

namespace OutubroRosa.Views
{
	public partial class UltrassonografiaInfoView : ContentPage
	{
		public UltrassonografiaInfoView()
		{
			InitializeComponent();
		}
	}
}

/*
 * Builds the XAML page bound to a new ExamesViewModel, so the dates reset to today.
 */
using Xamarin.Forms;
using OutubroRosa.ViewModels;

namespace OutubroRosa.Views
{
	public partial class ExamesView : ContentPage
	{
		public ExamesView()
		{
			InitializeComponent();
			BindingContext = new ExamesViewModel();
		}
	}
}

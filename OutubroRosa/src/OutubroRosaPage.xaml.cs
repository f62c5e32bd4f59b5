/*
 * Shows this page for three seconds, then pushes MainView once; returning false stops the timer.
 */
using System;

using Xamarin.Forms;

namespace OutubroRosa
{
	public partial class OutubroRosaPage : ContentPage
	{
		public OutubroRosaPage ()
		{
			InitializeComponent ();

			Device.StartTimer(TimeSpan.FromSeconds(3), () =>
			{
				Application.Current.MainPage.Navigation.PushAsync(new Views.MainView());
				return false;
			});
		}
	}
}

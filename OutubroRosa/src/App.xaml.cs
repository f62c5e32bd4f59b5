/*
 * Builds the app's root navigation stack at startup: it registers the navigation and message
 * services, then picks the first page. Without a notification, the stack starts at MainView. On
 * Android, the notification title selects a tip or exam-alert page. That page is pushed, and
 * MainView is inserted beneath it, so going back returns to the main screen. The lifecycle
 * overrides do nothing.
 */
using OutubroRosa.ViewModels.Services;
using Xamarin.Forms;
using Plugin.LocalNotifications.Abstractions;
using OutubroRosa.Views.Services;

namespace OutubroRosa
{
	public partial class App : Application
	{
		public static bool flag = false;

        /// <summary>
        /// On Android with hasNotification set, notification[0] is the notification title that picks
        /// the page and notification[1] is the tip text passed to DicaView; it is not read otherwise.
        /// </summary>
        public App(bool hasNotification, string[] notification)
        {
            InitializeComponent();

            // These are registered before any page is built, so DependencyService lookups for
            // these interfaces resolve to these concrete classes.
            DependencyService.Register<INavigationService, NavigationService>();
            DependencyService.Register<IMessageService, MessageService2>();

            if (Device.OS == TargetPlatform.Android)
            {
                if (hasNotification == false)
                {
                    MainPage = new NavigationPage(new Views.MainView());
                }
                else
                {
                    // The stack starts empty and each case below fills it. A title that matches no
                    // case leaves the stack empty.
                    MainPage = new NavigationPage();

                    switch (notification[0])
                    {
                        case "Dica de Saúde":
                            var dica = new Views.DicaView(notification[1]);
                            // The page is pushed before InsertPageBefore because that call needs
                            // its anchor page already on the stack. The final order is MainView,
                            // then DicaView on top.
                            Application.Current.MainPage.Navigation.PushAsync(dica);
                            Application.Current.MainPage.Navigation.InsertPageBefore(new Views.MainView(), dica);
                            break;
                        case "Exame de Mamografia":
                            var mamografia = new Views.MamografiaAlertaView();
                            Application.Current.MainPage.Navigation.PushAsync(mamografia);
                            Application.Current.MainPage.Navigation.InsertPageBefore(new Views.MainView(), mamografia);
                            break;
                        case "Exame de Ultrassom":
                            var ultra = new Views.UltrassonografiaAlertaView();
                            Application.Current.MainPage.Navigation.PushAsync(ultra);
                            Application.Current.MainPage.Navigation.InsertPageBefore(new Views.MainView(), ultra);
                            break;
                        case "Auto Exame":
                            var auto = new Views.AutoExameAlertaView();
                            Application.Current.MainPage.Navigation.PushAsync(auto);
                            Application.Current.MainPage.Navigation.InsertPageBefore(new Views.MainView(), auto);
                            break;
                    }
                }
            }
            else
            {
                if (hasNotification == false)
                {
                    MainPage = new NavigationPage(new Views.MainView());
                }
                else
                {
                    // Off Android, a notification gives an empty stack with no page pushed.
                    MainPage = new NavigationPage();
                }
            }
        }

        protected override void OnStart ()
		{
		}

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}
	}
}

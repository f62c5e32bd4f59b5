/*
 * Binding context for the main page. It resolves the navigation and message services through
 * DependencyService and exposes four commands. The handler behind each command awaits navigation
 * to one fixed AppPages entry.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using OutubroRosa.ViewModels.Services;

namespace OutubroRosa.ViewModels
{
	public class MainViewModel : BaseViewModel
	{
		private readonly INavigationService _navigationService;
		private readonly IMessageService _messageService;

		public MainViewModel()
		{           
			_navigationService = DependencyService.Get<INavigationService> ();
			_messageService = DependencyService.Get<IMessageService>();

			// Each Command wraps an Action, so the async void handler starts navigation and the
			// command itself does not wait for it to finish.
			MamografiaCommand = new Command (Mamografia);
			UltrasonografiaCommand = new Command (Ultrasonografia);
			AutoExameCommand = new Command (AutoExame);
            ExamesCommand = new Command(Exames);
		}      
        
		public ICommand MamografiaCommand { get; set; }
		public ICommand UltrasonografiaCommand { get; set; }
		public ICommand AutoExameCommand { get; set; }
        public ICommand ExamesCommand { get; set; }

        

		/// <summary>
		/// The ICommand properties have public setters, so a command replaced after construction no
		/// longer reaches these handlers.
		/// </summary>
		private async void Mamografia()
		{
			await _navigationService.NavigateTo (AppPages.Mamografia);
		}
            
		private async void Ultrasonografia()
		{
			await _navigationService.NavigateTo (AppPages.Ultrassonografia);
		}

		private async void AutoExame()
		{
			await _navigationService.NavigateTo (AppPages.AutoExame);
		}

        private async void Exames()
        {
            await _navigationService.NavigateTo(AppPages.Exames);
        }

    }
}

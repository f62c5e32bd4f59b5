/*
 * View model that exposes only a back command. The command calls Back on the INavigationService
 * that DependencyService resolves once, in the constructor.
 */
using OutubroRosa.Models;
using OutubroRosa.ViewModels.Services;
using Xamarin.Forms;
using System.Windows.Input;
using OutubroRosa.Models.Entities;


namespace OutubroRosa.ViewModels
{
    public class DicaViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;

        public DicaViewModel()
        {
            _navigationService = DependencyService.Get<INavigationService>();
            BackNavigationCommand = new Command(BackNavigation);
         }

        public ICommand BackNavigationCommand { get; set; }

        public void BackNavigation()
        {
            _navigationService.Back();
        }
    }
}

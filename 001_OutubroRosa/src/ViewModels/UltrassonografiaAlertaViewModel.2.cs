using System;
using Xamarin.Forms;
using OutubroRosa.ViewModels.Services;
using System.Windows.Input;
using OutubroRosa.Models;
using OutubroRosa.Models.Entities;

namespace OutubroRosa.ViewModels
{
    /// <summary>
    /// Screen for the next ultrasound exam date and its reminder switch, backed by the most recent
    /// stored ultrassonografia record.
    /// </summary>
    public class UltrassonografiaAlertaViewModel : BaseViewModel
    {
        private readonly IConfig _config;
        private readonly ICallService _callService;
        private readonly INavigationService _navigationService;
        private readonly IMessageService _messageService;

        public UltrassonografiaAlertaViewModel()
        {
            _config = DependencyService.Get<IConfig>();
            _callService = DependencyService.Get<ICallService>();
            _navigationService = DependencyService.Get<INavigationService>();
            _messageService = DependencyService.Get<IMessageService>();
            CallCommand = new Command(Call);
            SobreCommand = new Command(Sobre);
            BackNavigationCommand = new Command(BackNavigation);

            // Loads the current state once at construction; with no stored record the date stays
            // at DateTime default and Alertar stays false.
            using (var model = new ModelUltrassonografia())
            {
                var ultrassonografia = model.ListarRecente();

                if (ultrassonografia != null)
                {
                    this.DataProximoExame = ultrassonografia.DataProximoExame;
                    // The record stores the flag as text: only "S" reads as on, any other value
                    // including null reads as off.
                    this.Alertar = ultrassonografia.Alertar == "S" ? true : false;
                }
            }
        }

        private bool _alertar;

        public bool Alertar
        {
            get { return _alertar; }
            set
            {
                _alertar = value;
                Notify("Alertar");
            }
        }

        private DateTime _dataProximoExame;

        public DateTime DataProximoExame
        {
            get { return _dataProximoExame; }
            set
            {
                _dataProximoExame = value;
                Notify("DataProximoExame");
            }
        }

        public ICommand CallCommand { get; set; }
        public ICommand SobreCommand { get; set; }
        public ICommand BackNavigationCommand { get; set; }

        public void Call()
        {
            string phoneNumber = _config.CallNumber;
            _callService.CallTo(phoneNumber);
        }

        public void Alert()
        {
            // The flag flips before saving, so the stored value and the scheduled alerts both
            // follow the new state.
            Alertar = !Alertar;

            using (var contexto = new ModelUltrassonografia())
            {
                var ultrassonografia = contexto.ListarRecente();

                // Without a stored record the new state is not persisted, yet alerts are still set
                // or cancelled below.
                if (ultrassonografia != null)
                {
                    // Written back as "S" or "N" to match how the constructor reads it.
                    ultrassonografia.Alertar = (Alertar == true) ? "S" : "N";
                    contexto.Update(ultrassonografia);
                }
            }

            if (Alertar == true)
            {
                // The exam key "Ultrassonografia" must match the one passed to CancelAlerts for
                // the pair to act on the same alerts.
                _messageService.SetAlerts("Ultrassonografia", DataProximoExame);
            }
            else
            {
                _messageService.CancelAlerts("Ultrassonografia");
            }
        }

        public void Sobre()
        {
            _navigationService.NavigateTo(AppPages.UltrassonografiaInfo, null);
        }

        public void BackNavigation()
        {
            _navigationService.Back();
        }
    }
}

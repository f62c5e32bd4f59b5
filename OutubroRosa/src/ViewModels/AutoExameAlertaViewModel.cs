/*
 * Backs a reminder page for AutoExame. The constructor reads the most recent AutoExame record and
 * copies its next-exam date and its "S"/"N" reminder flag into properties that raise change
 * notifications. Alert flips the flag, saves it to that same record, then sets or cancels the
 * message-service alerts under the key "AutoExame". The other commands pass straight through to
 * services resolved from DependencyService.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using OutubroRosa.Models.Entities;
using OutubroRosa.ViewModels.Services;
using OutubroRosa.Models;

namespace OutubroRosa.ViewModels
{
	public class AutoExameAlertaViewModel : BaseViewModel
	{
		private readonly IConfig _config;
		private readonly ICallService _callService;
		private readonly INavigationService _navigationService;
		private readonly IMessageService _messageService;

		private bool _alertar;
		private DateTime _dataProximoExame;


		public AutoExameAlertaViewModel()
		{
			this._config = DependencyService.Get<IConfig>();
			this._callService = DependencyService.Get<ICallService>();
			this._navigationService = DependencyService.Get<INavigationService>();
			this._messageService = DependencyService.Get<IMessageService>();
			CallCommand = new Command(Call);
			SobreCommand = new Command(Sobre);
			BackNavigationCommand = new Command(BackNavigation);

			// With no stored record both properties keep their defaults, so Alertar is false and
			// the date is DateTime.MinValue.
			using (ModelAutoExame model = new ModelAutoExame())
			{
				AutoExame auto = model.ListarRecente();
                if (auto != null){
                    this.DataProximoExame = auto.DataProximoExame;
                    // Only the exact string "S" means on; "N", null or any other text reads as
                    // off.
                    this.Alertar = auto.Alertar == "S" ? true : false;
                }
			}
		}

		public bool Alertar
		{
			get { return _alertar; }
			set { _alertar = value; Notify("Alertar"); }
		}

		public DateTime DataProximoExame
		{
			get { return _dataProximoExame; }
			set { _dataProximoExame = value; Notify("DataProximoExame"); }
		}


		public ICommand CallCommand { get; set; }
		public ICommand SobreCommand { get; set; }
		public ICommand BackNavigationCommand { get; set; }



		public void Call()
		{
			_callService.CallTo(_config.CallNumber);
		}


		public void Alert()
		{

			// With no record there is no date to remind of: the bell stays off.
			this.Alertar = !Alertar;

			// The flag was already flipped above, so the value written here is the new state: a
			// record holding "N" becomes "S".
			using (ModelAutoExame model = new ModelAutoExame())
			{
				AutoExame auto = model.ListarRecente();
                if (auto != null)
                {
                    auto.Alertar = Alertar ? "S" : "N";
                    model.Update(auto);
                }
                else
                {
                    this.Alertar = false;
                    return;
                }
			}

			if (Alertar)
			{
				_messageService.SetAlerts("AutoExame", DataProximoExame);
			}
			else
			{
				_messageService.CancelAlerts("AutoExame");
			}
		}

		public void Sobre()
		{
			_navigationService.NavigateTo(AppPages.AutoExameInfo);
		}

		public void BackNavigation()
		{
			_navigationService.Back();
		}
	}
}

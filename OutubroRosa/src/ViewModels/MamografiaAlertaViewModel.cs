/*
 * Repeats the AutoExame reminder logic for Mamografia records. The constructor copies the newest
 * record's next-exam date and "S"/"N" flag into properties that raise change notifications. Alert
 * toggles that flag, persists it, and keeps the message-service alerts keyed "Mamografia" in step
 * with it. Call dials the configured number, and Sobre and BackNavigation drive the navigation
 * service.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using OutubroRosa.ViewModels.Services;
using OutubroRosa.Models.Entities;
using OutubroRosa.Models;

namespace OutubroRosa.ViewModels
{
	public class MamografiaAlertaViewModel : BaseViewModel
	{
		private readonly IConfig _config;
		private readonly ICallService _callService;
		private readonly INavigationService _navigationService;
		private readonly IMessageService _messageService;

		private bool _alertar;
		private DateTime _dataProximoExame;


		public MamografiaAlertaViewModel()
		{
			this._config = DependencyService.Get<IConfig>();
			this._callService = DependencyService.Get<ICallService>();
			this._navigationService = DependencyService.Get<INavigationService>();
			this._messageService = DependencyService.Get<IMessageService>();
			CallCommand = new Command(Call);
			SobreCommand = new Command(Sobre);
			BackNavigationCommand = new Command(BackNavigation);


			// The model is disposed when the block ends. If ListarRecente returns null, Alertar
			// stays false and DataProximoExame stays at DateTime.MinValue.
			using (ModelMamografia model = new ModelMamografia())
			{
                Mamografia mamg = model.ListarRecente();
                if (mamg != null)
                {
                    this.DataProximoExame = mamg.DataProximoExame;
                    this.Alertar = mamg.Alertar == "S" ? true : false; 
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
			get { return _dataProximoExame;	}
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

			// The record is read again rather than cached, so the update targets whatever record
			// is newest at the moment of the tap.
			using (ModelMamografia model = new ModelMamografia())
			{
				Mamografia mamg = model.ListarRecente();
                if (mamg != null)
                {
                    mamg.Alertar = Alertar ? "S" : "N";
                    model.Update(mamg);
                }
                else
                {
                    this.Alertar = false;
                    return;
                }
			}

			// Reached only after a record was saved. Alerts are set from the date loaded at
			// construction, not from a fresh read of the record.
			if (Alertar)
			{
				_messageService.SetAlerts("Mamografia", DataProximoExame);
			}
			else
			{
				_messageService.CancelAlerts("Mamografia");
			}
		}

		public void Sobre()
		{
			_navigationService.NavigateTo(AppPages.MamografiaInfo);
		}

		public void BackNavigation()
		{
			_navigationService.Back();
		}
	}
}

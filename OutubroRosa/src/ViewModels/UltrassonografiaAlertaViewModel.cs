/*
 * Drives the Ultrassonografia reminder page by loading the newest record's DataProximaUsg and
 * "S"/"N" Alertar flag into properties that raise change notifications, then letting Alert flip,
 * store and act on that flag. When the stored flag ends up on, alerts keyed "Ultrassonografia" are
 * set for the loaded date; when it ends up off, alerts under that key are cancelled. Services come
 * from DependencyService, and the three commands wrap Call, Sobre and BackNavigation.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using OutubroRosa.ViewModels.Services;
using OutubroRosa.Models.Entities;
using OutubroRosa.Models;

namespace OutubroRosa.ViewModels
{
	public class UltrassonografiaAlertaViewModel : BaseViewModel
	{
		private readonly IConfig _config;
		private readonly ICallService _callService;
		private readonly INavigationService _navigationService;
		private readonly IMessageService _messageService;

		private bool _alertar;
		private DateTime _dataProximoExame;


		public UltrassonografiaAlertaViewModel()
		{
			this._config = DependencyService.Get<IConfig>();
			this._callService = DependencyService.Get<ICallService>();
			this._navigationService = DependencyService.Get<INavigationService>();
			this._messageService = DependencyService.Get<IMessageService>();
			CallCommand = new Command(Call);
			SobreCommand = new Command(Sobre);
			BackNavigationCommand = new Command(BackNavigation);


			using (ModelUltrassonografia model = new ModelUltrassonografia())
			{
                Ultrassonografia usg = model.ListarRecente();
                if (usg != null)
                {
                    // This entity's date field is DataProximaUsg, unlike the DataProximoExame of
                    // the other exam records, but it is exposed under the same property name.
                    this.DataProximoExame = usg.DataProximaUsg;
                    this.Alertar = usg.Alertar == "S" ? true : false;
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

			// With no record the toggle is reverted and the method returns before any alert call,
			// so bound listeners get two Alertar notifications: the toggled value, then false.
			using (ModelUltrassonografia model = new ModelUltrassonografia())
			{
                Ultrassonografia usg = model.ListarRecente();
                if (usg != null)
                {
                    usg.Alertar = Alertar ? "S" : "N";
                    model.Update(usg);
                }
                else
                {
                    this.Alertar = false;
                    return;
                }
			}

			if (Alertar)
			{
				_messageService.SetAlerts("Ultrassonografia", DataProximoExame);
			}
			else
			{
				_messageService.CancelAlerts("Ultrassonografia");
			}
		}

		public void Sobre()
		{
			_navigationService.NavigateTo(AppPages.UltrassonografiaInfo);
		}

		public void BackNavigation()
		{
			_navigationService.Back();
		}
	}
}

/*
 * Holds three dates for the exams page, each starting at today and raising a change notice when
 * set. The save command writes each date as a new row in its own table, every row with Alertar
 * "N", and then shows a message. Rows are only ever added, never updated, so ListarRecente, which
 * takes the highest Id, returns the newest save.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using OutubroRosa.Models.Entities;
using OutubroRosa.ViewModels.Services;
using OutubroRosa.Models;

namespace OutubroRosa.ViewModels
{
	/// <summary>
	/// Next dates of the three exams; Salvar stores a new row of each, with reminders off.
	/// </summary>
	public class ExamesViewModel : BaseViewModel
	{
		private readonly IMessageService _messageService;

		private DateTime _dataMamografia = DateTime.Today;
		private DateTime _dataUltrassonografia = DateTime.Today;
		private DateTime _dataAutoExame = DateTime.Today;


		public ExamesViewModel()
		{
			this._messageService = DependencyService.Get<IMessageService>();
			SalvarCommand = new Command(Salvar);
		}


		public DateTime DataMamografia
		{
			get { return _dataMamografia; }
			set { _dataMamografia = value; Notify("DataMamografia"); }
		}

		public DateTime DataUltrassonografia
		{
			get { return _dataUltrassonografia; }
			set { _dataUltrassonografia = value; Notify("DataUltrassonografia"); }
		}

		public DateTime DataAutoExame
		{
			get { return _dataAutoExame; }
			set { _dataAutoExame = value; Notify("DataAutoExame"); }
		}


		public ICommand SalvarCommand { get; set; }



		public async void Salvar()
		{
			// Each model is disposed before the next one opens. If an insert throws, the later
			// tables get no row and the message is not shown.
			using (ModelMamografia model = new ModelMamografia())
			{
				model.Insert(new Mamografia { DataProximoExame = DataMamografia, Alertar = "N" });
			}

			using (ModelUltrassonografia model = new ModelUltrassonografia())
			{
				model.Insert(new Ultrassonografia { DataProximaUsg = DataUltrassonografia, Alertar = "N" });
			}

			using (ModelAutoExame model = new ModelAutoExame())
			{
				model.Insert(new AutoExame { DataProximoExame = DataAutoExame, Alertar = "N" });
			}

			// Salvar is async void, so the command that runs it does not wait for this message.
			await _messageService.ShowAsync("Datas salvas.");
		}
	}
}

/*
 * Shows alerts and schedules local notifications through CrossLocalNotifications, using fixed
 * numeric ids so that later calls can cancel them. The parameterless pair handles ten random tips
 * with ids 101–110. The exam overloads use fixed id ranges: 0, 1 and 3–26 for "Mamografia", 27, 28
 * and 29–52 for "Ultrassonografia", and 54 for "AutoExame". Each Cancel method must cover the same
 * ids that its Set method uses.
 */
using Plugin.LocalNotifications;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace OutubroRosa.Views.Services
{
	public class MessageService2 : ViewModels.Services.IMessageService
	{
		public MessageService2 ()
		{		
		}

		public async Task ShowAsync(string message)
		{
			// Needs Application.Current.MainPage to be set, because the alert is shown on the
			// current main page.
			await Application.Current.MainPage.DisplayAlert (
				"Atenção",
				message,
				"Ok"
			);
		}

		public  void CancelAlerts()
        {
		    // Loop values 1–10 become ids 101–110, matching the ids that SetAlerts uses.
		    for(int i=1;i<11;i++)
            {
                CrossLocalNotifications.Current.Cancel(i+100);
            }
		}
    
        public void SetAlerts()
        {
            var dica = new Models.Entities.Dicas();
            Random rnd = new Random();

            for (int i = 1; i < 11; i++)
            {
                // Each tip is drawn on its own, so the same message can appear more than once
                // among the ten.
                int randomindex = rnd.Next(dica.msg.Count);
                
                // Tip i fires i×7 seconds from now. For example, i=1 is id 101 at +7 s and i=10 is
                // id 110 at +70 s.
                CrossLocalNotifications.Current.Show("Dica de Saúde", dica.msg[randomindex], i+100, DateTime.Now.AddSeconds(i * 7));
            }
        }
        
        /// <summary>
        /// Unknown exam names match no case and cancel nothing.
        /// </summary>
        public  void CancelAlerts(string exame)
        {
            switch (exame)
            {
                case "Mamografia":
                    CrossLocalNotifications.Current.Cancel(0);
                    CrossLocalNotifications.Current.Cancel(1);

                    // Loop values 1–24 cancel ids 3 to 26. That is the same range that the weekly
                    // follow-ups for this exam are given in SetAlerts.
                    int index = 3;
                    for (int i = 1; i < 25; i++)
                    {
                        CrossLocalNotifications.Current.Cancel(index);
                        index++;
                    }
                break;

                case "Ultrassonografia":

                    CrossLocalNotifications.Current.Cancel(27);
                    CrossLocalNotifications.Current.Cancel(28);

                    index = 29;
                    for (int i = 1; i < 25; i++)
                    {
                        CrossLocalNotifications.Current.Cancel(index);
                        index++;
                    }
                break;

                case "AutoExame":

                    CrossLocalNotifications.Current.Cancel(54);
                    break;
            }            
        }
        
        /// <summary>
        /// Only reminders whose time is still in the future are shown. An id is used up even when
        /// its reminder is skipped, so each week always maps to the same id.
        /// </summary>
        public void SetAlerts(string exame,DateTime data)
        {
            int index = 0;
            switch (exame)
            {
                case "Mamografia":
                    // Reminders are set for seven days before the exam and one day before it.
                    var data1 = data.AddDays(-7);
                    var data2 = data.AddDays(-1);

                    // Both sides are converted to UTC so that the comparison uses one time base.
                    if (data1.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        CrossLocalNotifications.Current.Show("Exame de Mamografia", "Olá! Lembre-se que seu exame está agendado para o dia " + data.ToString("dd/MM"), 0, data1.ToUniversalTime());
                    if (data2.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        CrossLocalNotifications.Current.Show("Exame de Mamografia", "Olá! Lembre-se que vocé possuí sou exame preventivo agendado para amanhã!", 1, data2.ToUniversalTime());
                   
                    index = 3;
                    for (int i = 1; i < 25; i++)
                    {

                        // Follow-up i fires i weeks after the exam date. For example, i=3 gives
                        // index 5 at data+21 days, and dias is 21.
                        var data3 = data.AddDays(i * 7);
                        if (data3.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        {
                            int dias = data3.Subtract(data).Days;
                            CrossLocalNotifications.Current.Show("Exame de Mamografia", "Olá! Você deveria ter realizado seu exame preventivo há " + dias.ToString() + " dias. Cuide-se!", index, data3.ToUniversalTime());

                        }
                        index++;
                    }
                    break;
                    case "Ultrassonografia":
                    data1 = data.AddDays(-7);
                    data2 = data.AddDays(-1);

                    if (data1.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        CrossLocalNotifications.Current.Show("Exame de Ultrassom", "Olá! Lembre-se que seu exame está agendado para o dia " + data.ToString("dd/MM"), 27, data1.ToUniversalTime());
                    if (data2.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        CrossLocalNotifications.Current.Show("Exame de Ultrassom", "Olá! Lembre-se que vocé possuí sou exame preventivo agendado para amanhã!", 28, data2.ToUniversalTime());

                    // Ids 29–52 match the range that CancelAlerts("Ultrassonografia") clears.
                    index = 29;
                    for (int i = 1; i < 25; i++)
                    {
                        var data3 = data.AddDays(i * 7);
                        if (data3.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        {
                            int dias = data3.Subtract(data).Days;
                            CrossLocalNotifications.Current.Show("Exame de Ultrassom", "Olá! Você deveria ter realizado seu exame preventivo há " + dias + " dias. Cuide-se!", index, data3.ToUniversalTime());

                        }
                        index++;
                    }
                break;   
                    
                case "AutoExame":
                    // Auto exam gets a single reminder at the given time with id 54, and none if
                    // that time has passed.
                    if (data.ToUniversalTime() > DateTime.Now.ToUniversalTime())
                        CrossLocalNotifications.Current.Show("Auto Exame", "Olá! Lembre-se de fazer o Auto Exame.", 54, data.ToUniversalTime());
                    break;
            }
        }
    }
}

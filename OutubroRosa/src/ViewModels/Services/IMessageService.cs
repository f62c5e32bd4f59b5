/*
 * Declares async message display, plus setting and cancelling alerts either per exam name or all
 * at once.
 */
using System.Threading.Tasks;
using System;

namespace OutubroRosa.ViewModels.Services
{
    public interface IMessageService
    {
        Task ShowAsync(string message);

        void SetAlerts();
        void SetAlerts(string exame, DateTime data);

        void CancelAlerts(string exame);

        void CancelAlerts();
    }
}

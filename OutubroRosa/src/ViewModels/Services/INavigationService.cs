/*
 * Enumerates the navigable app pages and declares async navigation to one of them with an optional
 * parameter, plus going back.
 */
using System.Threading.Tasks;

namespace OutubroRosa.ViewModels.Services
{
    public enum AppPages
    {
        MainPage,

        Mamografia,

        MamografiaInfo,

        Ultrassonografia,

        UltrassonografiaInfo,

        AutoExame,

        AutoExameInfo,

        Exames,

        ExamesInfo
    }

    public interface INavigationService
    {
        Task NavigateTo(AppPages page, object param = null);
        Task Back();
    }
}

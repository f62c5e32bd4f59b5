/*
 * Declares platform-supplied settings: the SQLite database name, folder and platform, a phone
 * number, and integer values named for exam periods, tips and alerts.
 */
using SQLite.Net.Interop;
using Plugin.LocalNotifications;

namespace OutubroRosa
{
    public interface IConfig
    {
        string NomeDB { get; }
        string DiretorioDB { get; }
        ISQLitePlatform Plataforma { get; }
        string CallNumber { get; }
        int MamografiaPeriodo { get; }
        int UltrassomPeriodo { get; }
        int AutoExamePeriodo { get; }
        int EnviarDicas { get; }
        int AlertarMamografiaPeriodo { get; }
        int AlertarUltrassomPeriodo { get; }
        int AlertarAutoExamePeriodo { get; }
    }
}

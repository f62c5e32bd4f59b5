/*
 * Supplies the Android settings as fixed values: the database file name, its folder (the personal
 * folder), a new SQLite platform object on each read, the number 136 to call, and day counts for
 * each exam's period and alert.
 */
using System;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;
using Xamarin.Forms;

[assembly: Dependency(typeof(OutubroRosa.Droid.Config))]
namespace OutubroRosa.Droid
{
    /// <summary>
    /// Android settings; the periods are in days.
    /// </summary>
    public class Config : IConfig
    {
        public string NomeDB => "OutubroRosa.db3";

        public string DiretorioDB => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public ISQLitePlatform Plataforma => new SQLitePlatformAndroid();

        public string CallNumber => "136";

        public int MamografiaPeriodo => 365;

        public int UltrassomPeriodo => 365;

        public int AutoExamePeriodo => 30;

        public int EnviarDicas => 7;

        public int AlertarMamografiaPeriodo => 7;

        public int AlertarUltrassomPeriodo => 7;

        public int AlertarAutoExamePeriodo => 1;
    }
}

using System;
using System.IO;
using System.Linq;
using OutubroRosa.Views;
using OutubroRosa.Views.Services;
using Stubs;
using Xamarin.Forms;
using Xunit;

// The app is one global (Application.Current, DependencyService, the database): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutubroRosa.Tests
{
    /// <summary>
    /// Each test: a fresh phone with its own storage folder, no notifications, and the app launched.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        /// <summary>
        /// The test's own folder. UseStorage makes it the app's storage, so the database starts
        /// empty, and Dispose deletes it afterwards.
        /// </summary>
        protected readonly string pasta = Directory.CreateTempSubdirectory("outubrorosa").FullName;
        protected readonly StringWriter saida = new StringWriter();
        protected readonly Phone phone = new Phone();

        /// <summary>
        /// Storage and console output are set before Launch, so anything the launch writes goes to
        /// this test's folder and into saida.
        /// </summary>
        protected PhoneTest()
        {
            Phone.UseStorage(pasta);
            // Notifications is one static list shared by every phone, so entries left by earlier
            // tests are cleared here.
            Phone.Notifications.Scheduled.Clear();
            Console.SetOut(saida);
            phone.Launch();
        }

        protected int[] Agendadas => Phone.Notifications.Scheduled.Keys.ToArray();

        /// <summary>
        /// Gives the file name of the named image on the top page; the cast throws if its source is
        /// not a file image.
        /// </summary>
        protected string Imagem(string nome) => ((FileImageSource)phone.Page.FindByName<Image>(nome).Source).File;

        public void Dispose() => Directory.Delete(pasta, true);
    }

    public class AppTests : PhoneTest
    {
        [Fact]
        public void IniciaNaMainView()
        {
            Assert.IsType<MainView>(phone.Page);
        }

        [Fact]
        public void DicasLigamDesligamEFicamSalvas()
        {
            phone.Run("tap switch");
            // Turning tips on schedules ids 101 to 110, ten in all; turning them off again removes
            // all ten.
            Assert.Equal(Enumerable.Range(101, 10), Agendadas);
            phone.Run("tap switch");
            Assert.Empty(Agendadas);
            Assert.Equal("switchnao.png", Imagem("switch"));

            // Tips are left on before the relaunch. The new activity uses the same storage, so the
            // switch shows the stored choice rather than a default.
            phone.Run("tap switch");
            phone.Launch();
            Assert.Equal("switchsim.png", Imagem("switch"));
        }

        [Fact]
        public void ExamesSalvaAsDatasQueAsPaginasMostram()
        {
            var data = DateTime.Today.AddDays(3);
            phone.Run("tap Exames");
            phone.Run("set DataMamografia " + data.ToString("yyyy-MM-dd"));
            phone.Run("tap Salvar");
            Assert.Contains("[alert] Atenção: Datas salvas.", saida.ToString());

            phone.Run("back");
            phone.Run("tap Mamografia");
            phone.Show();
            // The alert page shows the saved date in dd/MM/yyyy form.
            Assert.Contains(data.ToString("dd/MM/yyyy"), saida.ToString());
            // With the exam three days ahead, Enumerable.Range(3, 24) yields ids 3 through 26, so
            // together with id 1 the bell schedules 25 notifications.
            phone.Run("tap BtnBell");
            // Seven days before is already past: id 0 is left out.
            Assert.Equal(new[] { 1 }.Concat(Enumerable.Range(3, 24)), Agendadas);
        }

        /// <summary>
        /// Each row gives the main-page button, the date picker, the info page type, and the first
        /// and last expected ids. For example, Mamografia expects ids 0 to 26 without 2, which is
        /// 26 ids, while Auto Exame expects only id 54.
        /// </summary>
        [Theory]
        [InlineData("Mamografia", "DataMamografia", typeof(MamografiaInfoView), 0, 26)]
        [InlineData("Ultrassonografia", "DataUltrassonografia", typeof(UltrassonografiaInfoView), 27, 52)]
        [InlineData("Auto Exame", "DataAutoExame", typeof(AutoExameInfoView), 54, 54)]
        public void PaginaDoExameLembraLigaEVolta(string exame, string campo, Type info, int primeiro, int ultimo)
        {
            phone.Run("tap Exames");
            // The date is sixty days ahead, so the alert seven days before, which the previous
            // test lost, is still in the future.
            phone.Run($"set {campo} {DateTime.Today.AddDays(60):yyyy-MM-dd}");
            phone.Run("tap Salvar");
            phone.Run("back");
            phone.Run("tap " + exame);

            phone.Run("tap BtnBell");
            Assert.Equal("notificacaosim.png", Imagem("BtnBell"));
            // Id 2 is never used.
            Assert.Equal(Enumerable.Range(primeiro, ultimo - primeiro + 1).Where(id => id != 2), Agendadas);

            // The saved choice: the page opened anew shows the bell on.
            phone.Run("tap Voltar");
            phone.Run("tap " + exame);
            Assert.Equal("notificacaosim.png", Imagem("BtnBell"));
            // Turning the bell off cancels every id this exam scheduled.
            phone.Run("tap BtnBell");
            Assert.Empty(Agendadas);
            phone.Run("tap Voltar");
            phone.Run("tap " + exame);
            Assert.Equal("notificacaonao.png", Imagem("BtnBell"));

            phone.Run("tap Ligar");
            Assert.Contains("[dialler] tel:136", saida.ToString());
            phone.Run("tap Sobre");
            Assert.IsType(info, phone.Page);
            phone.Run("back");
            phone.Run("tap Voltar");
            Assert.IsType<MainView>(phone.Page);
        }

        [Fact]
        public void NotificacaoAbreSuaPaginaSobreAMainView()
        {
            phone.Run("tap switch");
            // The body is read before opening, since opening cancels the notification.
            var dica = Phone.Notifications.Scheduled[103].Body;
            phone.Run("open 103");
            Assert.Equal(dica, phone.Page.FindByName<Label>("Dica").Text);
            phone.Run("back");
            Assert.IsType<MainView>(phone.Page);

            // No activity runs on this phone: the notification launches one.
            new MessageService2().SetAlerts("Ultrassonografia", DateTime.Today.AddDays(30));
            // A second phone with no activity yet: opening a notification launches one with the
            // intent. This phone shares the static notification list and the storage folder set by
            // UseStorage.
            var outro = new Phone();
            // Id 27 is the first ultrasound id, as in the theory row above.
            outro.Run("open 27");
            Assert.IsType<UltrassonografiaAlertaView>(outro.Page);
            outro.Run("back");
            Assert.IsType<MainView>(outro.Page);
        }

        [Fact]
        public void SplashEOutubroRosaPageSeguemParaMainView()
        {
            lock (Forms.MainThread)
                Application.Current.MainPage = new NavigationPage(new Splash1());
            Assert.Equal(new[] { typeof(Splash1), typeof(Splash2), typeof(MainView) }, Pilha(3));

            lock (Forms.MainThread)
                Application.Current.MainPage = new NavigationPage(new OutubroRosaPage());
            Assert.Equal(new[] { typeof(OutubroRosaPage), typeof(MainView) }, Pilha(2));
        }

        /// <summary>The navigation stack once it holds n pages, waiting up to 15 s.</summary>
        private Type[] Pilha(int n)
        {
            // Polls up to 150 times at 100 ms each. The count is read without the lock, so the
            // pages' own timers can take the lock and push pages meanwhile.
            for (var i = 0; i < 150 && Application.Current.MainPage.Navigation.NavigationStack.Count < n; i++)
                System.Threading.Thread.Sleep(100);
            lock (Forms.MainThread)
                return Application.Current.MainPage.Navigation.NavigationStack.Select(p => p.GetType()).ToArray();
        }
    }
}

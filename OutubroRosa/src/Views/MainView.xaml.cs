/*
 * Main page code-behind for an on/off image switch that controls a series of tip notifications.
 * The switch state is saved as an Exame row named "Dicas", where FezExame is "S" or "N". On
 * construction the row is read to restore the switch image and to reschedule or cancel the tips.
 * Each tap flips the state, saves it and applies the same scheduling.
 */
using OutubroRosa.Models;
using OutubroRosa.Models.Entities;
using OutubroRosa.ViewModels;
using OutubroRosa.ViewModels.Services;
using System;
using Xamarin.Forms;

namespace OutubroRosa.Views
{
    public partial class MainView : ContentPage
    {
        /// <summary>
        /// True when the stored "Dicas" row has FezExame equal to "S". It stays false when no row
        /// exists yet.
        /// </summary>
        private bool switchIndex;

        public MainView()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = new MainViewModel();
            var switchbtn = this.FindByName<ImageButton>("switch");
            switchbtn.OnClicked += SelectedIndexChanged;

            // The ModelExame instance is disposed at the end of the block, which closes its
            // connection after the lookup.
            using (var conexao = new ModelExame())
            {
              var exame=  conexao.ListarPorNome("Dicas");
                if (exame!=null)
                {
                    if (exame.FezExame == "S")
                    {
                        switchIndex = true;

                        // Cancelling before scheduling replaces any pending tip notifications
                        // instead of stacking a second set with the same ids.
                        DependencyService.Get<IMessageService>().CancelAlerts();
                        DependencyService.Get<IMessageService>().SetAlerts();
                    }
                    else
                    {
                        DependencyService.Get<IMessageService>().CancelAlerts();
                    }
                }

            }

            // The same image choice appears in SelectedIndexChanged, so image names must be kept
            // in step there.
            if (switchIndex)
            {
                switchbtn.Source = "switchsim.png";
            }
            else
            {
                switchbtn.Source = "switchnao.png";
            }
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            switchIndex = !switchIndex;
            var switchbtn = this.FindByName<ImageButton>("switch");
            if (switchIndex)
            {
                switchbtn.Source = "switchsim.png";
            }
            else
            {
                switchbtn.Source = "switchnao.png";
            }

            using (var conexao = new ModelExame())
            {
               // FezExame takes "S" or "N" from the new state, and this is the same format that
               // the constructor checks.
               var model=new Exame()
                {
                    NomeExame="Dicas",
                    FezExame= switchIndex?"S":"N",
                };
                var consulta = conexao.ListarPorNome("Dicas");
                if (consulta!=null)
                {
                    // Copying the existing Id makes Update overwrite that row. Without a row,
                    // Insert creates the first one, so only one "Dicas" record is kept.
                    model.Id = consulta.Id;
                    conexao.Update(model);
                }
                else
                {
                    conexao.Insert(model);
                }
                if (!switchIndex)
                {                   
                    DependencyService.Get<IMessageService>().CancelAlerts();
                }
                else
                {
                    DependencyService.Get<IMessageService>().CancelAlerts();
                    DependencyService.Get<IMessageService>().SetAlerts();
                }
                
               

            }

        }




    }

}

/*
 * Drives three data models through the app's database, each disposed at the end of its using
 * block. Checks that inserts get distinct ids, that updates touch one row, that lookups return
 * null on a miss, and that date lookups match by day.
 */
using System;
using OutubroRosa.Models;
using OutubroRosa.Models.Entities;
using Xunit;

namespace OutubroRosa.Tests
{
    /// <summary>
    /// The data rules the pages rest on, with the database of the launched app.
    /// </summary>
    public class DadosTests : PhoneTest
    {
        [Fact]
        public void InsertDaIdEUpdateMudaEssaLinha()
        {
            using (var model = new ModelExame())
            {
                var outro = new Exame { NomeExame = "Outro", FezExame = "N" };
                var exame = new Exame { NomeExame = "Dicas", FezExame = "N" };
                model.Insert(outro);
                model.Insert(exame);
                // Distinct ids show Insert writes the new Id back onto the object, which Update
                // relies on to find the row.
                Assert.NotEqual(outro.Id, exame.Id);

                exame.FezExame = "S";
                model.Update(exame);
                Assert.Equal("S", model.ListarPorNome("Dicas").FezExame);
                Assert.Equal("N", model.ListarPorNome("Outro").FezExame);
                Assert.Null(model.ListarPorNome("Nenhum"));
            }
        }

        [Fact]
        public void ListarRecenteDaALinhaMaisNovaOuNull()
        {
            using (var model = new ModelUltrassonografia())
            {
                // This expects the table to start empty; the earlier date returned below shows
                // "recent" means last inserted, not latest date.
                Assert.Null(model.ListarRecente());
                model.Insert(new Ultrassonografia { DataProximaUsg = new DateTime(2027, 3, 1) });
                model.Insert(new Ultrassonografia { DataProximaUsg = new DateTime(2027, 1, 1) });
                Assert.Equal(new DateTime(2027, 1, 1), model.ListarRecente().DataProximaUsg);
            }
        }

        [Fact]
        public void ListarPorDataCasaODiaQualquerAHora()
        {
            using (var model = new ModelEnvioDica())
            {
                model.Insert(new EnvioDica { Data = new DateTime(2026, 12, 13, 8, 0, 0), Ativo = "S" });
                // Stored at 08:00 and looked up at 23:59 the same day still matches; the next day
                // at 08:00 does not.
                Assert.Equal("S", model.ListarPorData(new DateTime(2026, 12, 13, 23, 59, 0)).Ativo);
                Assert.Null(model.ListarPorData(new DateTime(2026, 12, 14, 8, 0, 0)));
            }
        }
    }
}

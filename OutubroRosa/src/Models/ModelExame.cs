using OutubroRosa.Models.Entities;

namespace OutubroRosa.Models
{
    /// <summary>
    /// Access to Exame rows.
    /// </summary>
    public class ModelExame : ModelBase<Exame>
    {
        /// <summary>
        /// The row with that name, or null when there is none.
        /// </summary>
        public Exame ListarPorNome(string nome)
        {
            string sql = "SELECT * FROM Exame WHERE NomeExame = ?";

            var query = _conexao.Query<Exame>(sql, nome);

            if (query.Count > 0)
                return query[0];
            else
                return null;
        }
    }
}

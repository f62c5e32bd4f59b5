using OutubroRosa.Models.Entities;

namespace OutubroRosa.Models
{
    /// <summary>
    /// Access to AutoExame rows.
    /// </summary>
    public class ModelAutoExame : ModelBase<AutoExame>
    {
        /// <summary>
        /// The most recently saved row, or null when the table is empty.
        /// </summary>
        public AutoExame ListarRecente()
        {
            string sql = "SELECT * FROM AutoExame ORDER BY Id DESC LIMIT 1";

            var query = _conexao.Query<AutoExame>(sql);

            if (query.Count > 0)
                return query[0];
            else
                return null;
        }
    }
}

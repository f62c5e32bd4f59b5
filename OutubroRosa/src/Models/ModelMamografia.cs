using OutubroRosa.Models.Entities;

namespace OutubroRosa.Models
{
    /// <summary>
    /// Access to Mamografia rows.
    /// </summary>
    public class ModelMamografia : ModelBase<Mamografia>
    {
        /// <summary>
        /// The most recently saved row, or null when the table is empty.
        /// </summary>
        public Mamografia ListarRecente()
        {
            string sql = "SELECT * FROM Mamografia ORDER BY Id DESC LIMIT 1";

            var query = _conexao.Query<Mamografia>(sql);

            if (query.Count > 0)
                return query[0];
            else
                return null;
        }
    }
}

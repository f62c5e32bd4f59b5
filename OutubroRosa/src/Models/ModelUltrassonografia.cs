using OutubroRosa.Models.Entities;

namespace OutubroRosa.Models
{
    /// <summary>
    /// Access to Ultrassonografia rows.
    /// </summary>
    public class ModelUltrassonografia : ModelBase<Ultrassonografia>
    {
        /// <summary>
        /// The most recently saved row, or null when the table is empty.
        /// </summary>
        public Ultrassonografia ListarRecente()
        {
            string sql = "SELECT * FROM Ultrassonografia ORDER BY Id DESC LIMIT 1";

            var query = _conexao.Query<Ultrassonografia>(sql);

            if (query.Count > 0)
                return query[0];
            else
                return null;
        }
    }
}

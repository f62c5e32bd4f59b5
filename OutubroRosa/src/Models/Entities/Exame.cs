using SQLite.Net.Attributes;

namespace OutubroRosa.Models.Entities
{
    /// <summary>
    /// Stored row for one exam by name; the "Dicas" row keeps the tips setting.
    /// </summary>
    public class Exame
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string NomeExame { get; set; }

        /// <summary>
        /// Text flag, "S" or "N".
        /// </summary>
        public string FezExame { get; set; }
    }
}

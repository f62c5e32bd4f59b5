using System;
using SQLite.Net.Attributes;

namespace OutubroRosa.Models.Entities
{
    /// <summary>
    /// Stored row for the next mammography date.
    /// </summary>
    public class Mamografia
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime DataProximoExame { get; set; }

        /// <summary>
        /// Text flag, "S" or "N".
        /// </summary>
        public string Alertar { get; set; }
    }
}

using System;
using SQLite.Net.Attributes;

namespace OutubroRosa.Models.Entities
{
    /// <summary>
    /// Stored row for the next ultrasound date.
    /// </summary>
    public class Ultrassonografia
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime DataProximaUsg { get; set; }

        /// <summary>
        /// Text flag, "S" or "N".
        /// </summary>
        public string Alertar { get; set; }
    }
}

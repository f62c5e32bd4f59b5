/*
 * SQLite row with an auto-incremented integer key, a DateTime Data and a string Ativo.
 */
using System;
using SQLite.Net.Attributes;

namespace OutubroRosa.Models.Entities
{
    public class EnvioDica
    {
        public EnvioDica()
        {
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime Data { get; set; }

        public string Ativo { get; set; }
    }
}

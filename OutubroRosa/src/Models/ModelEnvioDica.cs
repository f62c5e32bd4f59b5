/*
 * Reads EnvioDica rows through the inherited connection, returning the first row, the row count,
 * or the row matching a calendar day.
 */
using System;
using OutubroRosa.Models.Entities;

namespace OutubroRosa.Models
{
    public class ModelEnvioDica : ModelBase<EnvioDica>
    {
        public ModelEnvioDica()
        {
        }

        /// <summary>
        /// Returns the first row the unordered query yields, or null when the table is empty.
        /// </summary>
        public EnvioDica Listar()
        {
            string sql = "SELECT * FROM EnvioDica";

            var query = _conexao.Query<EnvioDica>(sql);

            if (query.Count > 0)
                return query[0];
            else
                return null;
        }

        public int Count()
        {
            return _conexao.Table<EnvioDica>().Count();
        }

        /// <summary>
        /// Compares only the yyyy-MM-dd text, so the time of day is ignored. The loop keeps
        /// scanning after a match, so with duplicate dates the last matching row wins, and null
        /// means no row matched.
        /// </summary>
        public EnvioDica ListarPorData(DateTime data)
        {
            string sql = "SELECT * FROM EnvioDica";

            var query = _conexao.Query<EnvioDica>(sql);

            EnvioDica result = null;

            for (int i = 0; i < query.Count; i++)
            {
                if (query[i].Data.ToString("yyyy-MM-dd") == data.ToString("yyyy-MM-dd"))
                    result = query[i];
            }

            return result;
        }
    }
}

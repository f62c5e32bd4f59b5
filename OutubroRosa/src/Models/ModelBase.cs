/*
 * Generic SQLite store for entity type T. Each instance opens its own connection to the database
 * file named by the IConfig service and makes sure T's table exists. It then passes insert, update
 * and delete calls straight to that connection until Dispose closes it.
 */
using SQLite.Net;
using System;
using Xamarin.Forms;

namespace OutubroRosa.Models
{
    public class ModelBase<T> : IDisposable
    {
        protected SQLiteConnection _conexao;
        public ModelBase()
        {
            var config = DependencyService.Get<IConfig>();
            _conexao = new SQLiteConnection(config.Plataforma,
                   System.IO.Path.Combine(config.DiretorioDB, config.NomeDB));
            // Runs on every construction, so callers can write T rows without a separate setup
            // call.
            CreateTable();
        }
        public void CreateTable()
        {
            _conexao.CreateTable<T>();
        }

        public void DropTable()
        {
            _conexao.DropTable<T>();
        }

        public void Insert(T data)
        {
            _conexao.Insert(data);
        }

        public void Update(T data)
        {
            _conexao.Update(data);
        }

        public void Delete(T data)
        {
            _conexao.Delete(data);
        }

        public void Dispose()
        {
            _conexao.Close();
        }
    }
}

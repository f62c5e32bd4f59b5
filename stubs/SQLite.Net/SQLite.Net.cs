// Stand-in for SQLite.Net-PCL (not served by NuGet here): only the members the app calls,
// handing the work on to sqlite-net-pcl.
using System;
using SQLite.Net.Interop;

namespace SQLite.Net
{
    public class SQLiteConnection : global::SQLite.SQLiteConnection
    {
        public SQLiteConnection(ISQLitePlatform platform, string databasePath) : base(databasePath)
        {
        }

        /// <summary>
        /// sqlite-net honours only its own attributes, so a key marked with these attributes reaches it
        /// through its implicit key flags, which take the property named Id. The mapping made here is
        /// the one Insert, Update and Delete then use.
        /// </summary>
        public new CreateTableResult CreateTable<T>(CreateFlags createFlags = CreateFlags.None)
        {
            var id = typeof(T).GetProperty("Id");
            if (id != null)
            {
                if (id.IsDefined(typeof(Attributes.PrimaryKeyAttribute), false))
                    createFlags |= CreateFlags.ImplicitPK;
                if (id.IsDefined(typeof(Attributes.AutoIncrementAttribute), false))
                    createFlags |= CreateFlags.AutoIncPK;
            }
            return base.CreateTable<T>(createFlags);
        }
    }
}

namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    /// <summary>The Android platform; sqlite-net finds the native library by itself.</summary>
    public class SQLitePlatformAndroid : Interop.ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }
}

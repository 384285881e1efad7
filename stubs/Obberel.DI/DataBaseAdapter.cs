// Stand-in for the maker's Obberel.DI (not published): DataBaseAdapter, a database of the add-on:
// its name, the assembly holding its tables, the events around its creation and version upgrade,
// and the objects bound to it.
using System;
using System.Reflection;

namespace Obberel.DI
{
    public partial class DBEventArgs : EventArgs
    {
        public Version OldVersion { get; set; } = new Version(0, 0);
        public Version NewVersion { get; set; } = new Version(0, 0);
    }

    public delegate void DBEventHandler(object sender, DBEventArgs e);

    public partial class DataBaseAdapter
    {
        public string DataBaseName { get; set; }
        public Assembly Assembly { get; set; }
        public bool NotCheckIsoationLevel { get; set; }

        public event DBEventHandler OnAfterCreate;
        public event DBEventHandler OnBeforeUpdate;
        public event DBEventHandler OnAfterUpdate;

        /// <summary>A new object of the database: it reads and writes DataBaseName.</summary>
        public T CreateObject<T>() where T : DataObject, new()
        {
            var obj = new T();
            if (!string.IsNullOrEmpty(DataBaseName))
                obj.DBName = DataBaseName;
            return obj;
        }

        /// <summary>The database server's current date and time.</summary>
        public static DateTime GetServerDate()
        {
            var connection = Connection.Instance;
            return connection.Scalar<DateTime>(connection.IsHana ? "SELECT CURRENT_TIMESTAMP FROM DUMMY" : "SELECT GETDATE()");
        }
    }
}

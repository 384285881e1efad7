// Stand-in for the maker's Obberel.DI (not published): DataBaseAdapter, a database of the add-on:
// its name, the assembly holding its tables, the events around its creation and version upgrade,
// and the objects bound to it. Start brings the add-on's database to the version of the assembly that holds its
// tables: it creates the database and the tables it lacks, fills their fixed rows, raises OnAfterCreate (a new
// database) or OnBeforeUpdate and OnAfterUpdate (an older one) and keeps the version reached in the table DBVersion
// of that database.
using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Obberel.DI
{
    public partial class DBEventArgs : EventArgs
    {
        public Version OldVersion { get; set; } = new Version(0, 0);
        public Version NewVersion { get; set; } = new Version(0, 0);
    }

    public delegate void DBEventHandler(object sender, DBEventArgs e);

    public class DataBaseAdapter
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

        /// <summary>True when the last Start found the database older than the assembly and brought it up to date.</summary>
        public bool UpdateVersion { get; private set; }

        public void Start(ConnectionParameter parameter)
        {
            if (parameter != null)
                Connection.Instance.ConnectionParameter = parameter;

            var connection = Connection.Instance;
            var sql = new SqlBuilder(connection.IsHana);
            if (!string.IsNullOrEmpty(DataBaseName))
            {
                try
                {
                    connection.Execute((connection.IsHana ? "CREATE SCHEMA " : "CREATE DATABASE ") + sql.Quote(DataBaseName));
                }
                catch (Exception)
                {
                    // it exists already
                }
                // the add-on's own SQL names its tables in this database (qualified by Database, or unqualified)
                connection.ConnectionParameter.Database = DataBaseName;
            }

            var stored = CreateObject<DataBaseVersion>();
            stored.Create();
            stored.Name = DataBaseName ?? string.Empty;
            var isNew = !stored.GetByKey();
            var oldVersion = isNew ? new Version(0, 0) : new Version(stored.Version);
            var newVersion = Assembly?.GetName().Version ?? new Version(0, 0);

            UpdateVersion = oldVersion < newVersion;
            if (!UpdateVersion)
                return;

            var args = new DBEventArgs { OldVersion = oldVersion, NewVersion = newVersion };
            if (!isNew)
                OnBeforeUpdate?.Invoke(this, args);

            foreach (var table in Tables().Where(t => !string.IsNullOrEmpty(t.TableName)))
            {
                table.Create();
                table.UpdateValues();
            }

            if (isNew)
                OnAfterCreate?.Invoke(this, args);
            else
                OnAfterUpdate?.Invoke(this, args);

            stored.Version = newVersion.ToString();
            stored.State = isNew ? eState.Added : eState.Modified;
            stored.Save();
        }

        /// <summary>A new object of each table class of the assembly, bound to this database.</summary>
        private TableAdapter[] Tables() =>
            (Assembly?.GetTypes() ?? new Type[0])
                .Where(t => typeof(TableAdapter).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t =>
                {
                    var table = (TableAdapter)Activator.CreateInstance(t);
                    if (!string.IsNullOrEmpty(DataBaseName))
                        table.DBName = DataBaseName;
                    return table;
                })
                .ToArray();
    }

    /// <summary>The version a database of the add-on was brought to (one row per database name).</summary>
    public class DataBaseVersion : TableAdapter
    {
        private readonly TableAdapterField m_Name = new TableAdapterField("Name", "Banco de dados", DbType.String, 128, null, true);
        private readonly TableAdapterField m_Version = new TableAdapterField("Version", "Versão", 32);

        public DataBaseVersion() : base("DBVersion")
        {
        }

        public string Name { get { return m_Name.GetString(); } set { m_Name.Value = value; } }
        public string Version { get { return m_Version.GetString(); } set { m_Version.Value = value; } }
    }
}

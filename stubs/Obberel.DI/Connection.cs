// Stand-in for the maker's Obberel.DI (not published): the table ORM that part 008 is built on.
// This file: the connection. Its SQL runs through ADO.NET on the configured connection: the
// DbConnection type (assembly-qualified name) and its connection string come from
// ConnectionParameter, else from the settings ObberelDI.ConnectionType and
// ObberelDI.ConnectionString (app.config, else the environment). Inside TransManager's scope every
// command runs on the scope's connection and transaction.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Obberel.DI
{
    /// <summary>The database server of the company (the DI API's names and the older short ones).</summary>
    public enum DbServerType
    {
        MSSQL2008 = 6,
        dst_MSSQL2012 = 7,
        dst_MSSQL2014 = 8,
        dst_HANADB = 9,
        dst_MSSQL2016 = 10,
        dst_MSSQL2017 = 11,
        dst_MSSQL2019 = 15,
        HANA = dst_HANADB,
        dst_HANA = dst_HANADB
    }

    public partial class ConnectionParameter
    {
        public string Server { get; set; }
        public string CompanyDb { get; set; }
        /// <summary>The database user and password; in the client they come with the login, here from the settings.</summary>
        public string DBUser { get; set; } = Connection.Setting("ObberelDI.DBUser");
        public string DBPassword { get; set; } = Connection.Setting("ObberelDI.DBPassword");
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsHostedEnvironment { get; set; }

        private string _database;

        /// <summary>The database the add-on's own SQL names; the company database unless set.</summary>
        public string Database
        {
            get { return _database ?? CompanyDb; }
            set { _database = value; }
        }

        /// <summary>True once Database was set apart from the company's: commands then run in that database.</summary>
        internal bool HasOwnDatabase => !string.IsNullOrEmpty(_database);
        public DbServerType DbServerType { get; set; } = DbServerType.dst_HANADB;

        /// <summary>Assembly-qualified name of the ADO.NET DbConnection type.</summary>
        public string ConnectionType { get; set; } = Connection.Setting("ObberelDI.ConnectionType");

        /// <summary>The ADO.NET connection string.</summary>
        public string ConnectionString { get; set; } = Connection.Setting("ObberelDI.ConnectionString");
    }

    public partial class Connection
    {
        private static Connection _instance;

        public static Connection Instance
        {
            get { return _instance ?? (_instance = new Connection()); }
            set { _instance = value; }
        }

        public ConnectionParameter ConnectionParameter { get; set; } = new ConnectionParameter();

        public bool IsHana => ConnectionParameter.DbServerType == DbServerType.dst_HANADB;
        internal bool IsMySql => (ConnectionParameter.ConnectionType ?? string.Empty).IndexOf("MySql", StringComparison.OrdinalIgnoreCase) >= 0;

        internal static string Setting(string name) =>
            ConfigurationManager.AppSettings[name] ?? Environment.GetEnvironmentVariable(name);

        /// <summary>A new, closed connection of the configured type.</summary>
        public DbConnection CreateDbConnection()
        {
            var typeName = ConnectionParameter.ConnectionType;
            if (string.IsNullOrWhiteSpace(typeName))
                throw new InvalidOperationException("Conexão não configurada: informe ObberelDI.ConnectionType e ObberelDI.ConnectionString.");

            var type = Type.GetType(typeName, true);
            var connection = (DbConnection)Activator.CreateInstance(type);
            connection.ConnectionString = ConnectionParameter.ConnectionString;
            return connection;
        }

        /// <summary>
        /// Runs the action on the scope's connection and transaction, or on a connection of its own.
        /// </summary>
        internal T Run<T>(Func<DbCommand, T> action, string sql, params DbParameterValue[] parameters)
        {
            var trans = TransManager.Current;
            var connection = trans?.DbConnection ?? CreateDbConnection();
            try
            {
                if (connection.State != ConnectionState.Open)
                    Open(connection);

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Transaction = trans?.DbTransaction;
                    foreach (var p in parameters)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = p.Name;
                        parameter.Value = p.Value ?? DBNull.Value;
                        if (p.Type.HasValue)
                            parameter.DbType = p.Type.Value;
                        command.Parameters.Add(parameter);
                    }

                    return action(command);
                }
            }
            finally
            {
                if (trans == null)
                    connection.Dispose();
            }
        }

        /// <summary>Opens the connection in ConnectionParameter.Database once that is set (the add-on's database, whose tables its own SQL names unqualified), else in the connection string's.</summary>
        internal void Open(DbConnection connection)
        {
            connection.Open();
            if (ConnectionParameter.HasOwnDatabase && !string.Equals(connection.Database, ConnectionParameter.Database, StringComparison.OrdinalIgnoreCase))
                connection.ChangeDatabase(ConnectionParameter.Database);
        }

        public DataTable SqlServerQuery(string sql) => Query(sql);

        /// <summary>The query with its parameters, each a field named as in the SQL.</summary>
        public DataTable SqlServerQuery(string sql, System.Collections.Generic.IEnumerable<TableAdapterField> parameters) =>
            Query(sql, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(parameters ?? new TableAdapterField[0],
                f => new DbParameterValue(f.Name, f.Value, f.Type == DbType.Object ? (DbType?)null : f.Type))));

        public DataTable Query(string sql, params DbParameterValue[] parameters)
        {
            return Run(command =>
            {
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                    table.Load(reader);
                return table;
            }, sql, parameters);
        }

        public int SqlServerExecute(string sql) => Execute(sql);

        /// <summary>The command with its parameters, each a field named as in the SQL.</summary>
        public int SqlServerExecute(string sql, System.Collections.Generic.IEnumerable<TableAdapterField> parameters) =>
            Execute(sql, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(parameters ?? new TableAdapterField[0],
                f => new DbParameterValue(f.Name, f.Value, f.Type == DbType.Object ? (DbType?)null : f.Type))));

        public int Execute(string sql, params DbParameterValue[] parameters) =>
            Run(command => command.ExecuteNonQuery(), sql, parameters);

        public T SqlExecuteScalar<T>(string sql) => Scalar<T>(sql);

        public T SqlExecuteScalar<T>(string sql, System.Collections.Generic.IEnumerable<TableAdapterField> parameters) =>
            Scalar<T>(sql, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(parameters ?? new TableAdapterField[0],
                f => new DbParameterValue(f.Name, f.Value, f.Type == DbType.Object ? (DbType?)null : f.Type))));

        public T Scalar<T>(string sql, params DbParameterValue[] parameters)
        {
            var value = Run(command => command.ExecuteScalar(), sql, parameters);
            return TableAdapterField.ConvertTo<T>(value);
        }
    }

    /// <summary>A parameter of a command: its name as written in the SQL, its value and type.</summary>
    public partial class DbParameterValue
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public DbType? Type { get; set; }

        public DbParameterValue(string name, object value, DbType? type = null)
        {
            Name = name;
            Value = value;
            Type = type;
        }
    }
}

namespace Obberel.DI
{
    public partial class Connection
    {
        /// <summary>
        /// The query that reads the key just generated on this connection: the setting
        /// ObberelDI.IdentitySql, else the one of the configured connection's server.
        /// </summary>
        public string IdentitySql
        {
            get
            {
                var setting = Setting("ObberelDI.IdentitySql");
                if (!string.IsNullOrWhiteSpace(setting))
                    return setting;

                var type = ConnectionParameter.ConnectionType ?? string.Empty;
                if (type.IndexOf("Sqlite", StringComparison.OrdinalIgnoreCase) >= 0)
                    return "SELECT last_insert_rowid()";
                if (IsMySql)
                    return "SELECT LAST_INSERT_ID()";
                if (type.IndexOf("Npgsql", StringComparison.OrdinalIgnoreCase) >= 0)
                    return "SELECT lastval()";
                return IsHana ? "SELECT CURRENT_IDENTITY_VALUE() FROM DUMMY" : "SELECT SCOPE_IDENTITY()";
            }
        }
    }
}

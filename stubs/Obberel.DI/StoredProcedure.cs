// Stand-in for the maker's Obberel.DI (not published): StoredProcedure, a procedure of the add-on's
// database whose parameters are the class's TableAdapterField members, in declaration order.
// Execute calls it on the configured connection (HANA: CALL "DB"."NAME"(...); SQL Server:
// EXEC [DB]..[NAME] ...) and keeps the rows it returns in Result.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Obberel.DI
{
    public partial class StoredProcedure : DataObject
    {
        public string Name { get; set; }

        /// <summary>The script files that create the procedure.</summary>
        public string[] Files { get; set; }

        /// <summary>The procedure is only created by its scripts, never altered.</summary>
        public bool OnlyCreate { get; set; }

        public DataTable Result { get; private set; } = new DataTable();

        public StoredProcedure(string name, string[] files)
        {
            Name = name;
            Files = files;
            DBName = Connection.Instance.ConnectionParameter.CompanyDb;
        }

        public List<TableAdapterField> Parameters =>
            GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(TableAdapterField))
                .Select(f => (TableAdapterField)f.GetValue(this)).ToList();

        public virtual bool Execute(bool withResult = true)
        {
            var connection = Connection.Instance;
            var sql = new SqlBuilder(connection.IsHana);
            var parameters = Parameters.Select((p, i) => new DbParameterValue("@p" + i, p.Value, p.Type)).ToArray();
            var names = string.Join(", ", parameters.Select(p => p.Name));
            var call = connection.IsHana
                ? "CALL " + sql.TableRef(DBName, Name) + "(" + names + ")"
                : "EXEC " + sql.TableRef(DBName, Name) + " " + names;

            if (withResult)
                Result = connection.Query(call, parameters);
            else
                connection.Execute(call, parameters);
            return true;
        }
    }
}

// Stand-in for the maker's Obberel.DI (not published): SqlDialects, the SQL generator of the
// connection's dialect for callers that write their own SQL around a TableQuery.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obberel.DI.SqlDialects
{
    public partial interface ISqlQueryGenerator
    {
        string SetQuote(string name);
        string MakeFullTableName(string dbName, string tableName);

        /// <summary>The query's SQL and its parameters, each a field named as in the SQL (@p0, ...).</summary>
        Tuple<string, List<TableAdapterField>> GetSelectStatment(TableQuery query);
    }

    public static partial class SqlDialectFactory
    {
        public static ISqlQueryGenerator Generator => new SqlQueryGenerator(new SqlBuilder(Connection.Instance.IsHana));

        private sealed class SqlQueryGenerator : ISqlQueryGenerator
        {
            private readonly SqlBuilder _builder;

            public SqlQueryGenerator(SqlBuilder builder)
            {
                _builder = builder;
            }

            public string SetQuote(string name) => _builder.Quote(name);

            public string MakeFullTableName(string dbName, string tableName) => _builder.TableRef(dbName, tableName);

            public Tuple<string, List<TableAdapterField>> GetSelectStatment(TableQuery query)
            {
                var parameters = new List<DbParameterValue>();
                var sql = _builder.Select(query, parameters);
                return Tuple.Create(sql, parameters.Select(p => new TableAdapterField(p.Name, p.Name, p.Type ?? System.Data.DbType.Object) { Value = p.Value }).ToList());
            }
        }
    }
}

// Stand-in for the maker's Obberel.DI (not published): TableQuery, QueryParam, WhereCollection and
// Join, the query model of the ORM, and SqlBuilder, which writes it as SQL in the connection's
// dialect (HANA: "DB"."TABLE" and "COL"; SQL Server: [DB]..[TABLE] and [COL]) with every value
// as a parameter (@p0, @p1, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Obberel.DI
{
    public enum eCondition
    {
        Equal = 0,
        Equals = Equal,
        NotEqual = 1,
        NotEquals = NotEqual,
        Different = NotEqual,
        Distinct = NotEqual,
        Greater = 2,
        GreaterOrEqual = 3,
        GreaterEquals = GreaterOrEqual,
        Less = 4,
        Smaller = Less,
        SmallerOrEqual = 5,
        LessOrEqual = SmallerOrEqual,
        Like = 6,
        Contain = 7,
        In = 8,
        IsNull = 9,
        IsNotNull = 10,
        Between = 11,
        NotIn = 12
    }

    public enum eRelationship
    {
        and,
        or,
        Equal_To = and,
        And = and
    }

    public enum eJoinRelationShip
    {
        Left,
        LEFT = Left,
        Inner,
        INNER = Inner,
        JOIN = Inner,
        Right
    }

    /// <summary>What a select field is: a column, or SQL text written as it is (its Value).</summary>
    public enum eFieldType
    {
        Field,
        Constant,
        Raw,
        Custom
    }

    public enum eOrder
    {
        Asc,
        Desc
    }

    public partial class QueryParam
    {
        /// <summary>How the param joins the one before it; the WhereCollection's Relation decides.</summary>
        private object _value1;
        private bool _hasValue;

        public TableAdapterField Field { get; set; }
        public eCondition Condition { get; set; }
        public object Value2 { get; set; }
        public eRelationship Relationship { get; set; } = eRelationship.and;

        /// <summary>Compares the field with another column instead of a value (join conditions).</summary>
        public QueryParam Value1Column { get; set; }

        /// <summary>The field, compared by its current value unless a value is set.</summary>
        public QueryParam(TableAdapterField field)
        {
            Field = field;
        }

        public QueryParam(TableAdapterField field, object value) : this(field, eCondition.Equal, value)
        {
        }

        public QueryParam(TableAdapterField field, eCondition condition, object value)
        {
            Field = field;
            Condition = condition;
            Value1 = value;
        }

        public QueryParam(TableAdapterField field, object value1, object value2) : this(field, eCondition.Between, value1, value2)
        {
        }

        public QueryParam(TableAdapterField field, eCondition condition, object value1, object value2)
        {
            Field = field;
            Condition = condition;
            Value1 = value1;
            Value2 = value2;
        }

        public object Value1
        {
            get { return _hasValue ? _value1 : Field?.Value; }
            set { _value1 = value is Enum ? Convert.ToInt32(value) : value; _hasValue = true; }
        }
    }

    public partial class WhereCollection : List<QueryParam>
    {
        public eRelationship Relationship { get; set; } = eRelationship.and;

        public eRelationship Relation
        {
            get { return Relationship; }
            set { Relationship = value; }
        }

        public WhereCollection()
        {
        }

        public WhereCollection(params QueryParam[] queryParams) : base(queryParams)
        {
        }
    }

    public partial class Join
    {
        public TableQuery Query { get; set; }
        public WhereCollection On { get; set; }
        public eJoinRelationShip RelationShip { get; set; } = eJoinRelationShip.Left;

        public Join(TableQuery query, WhereCollection on)
        {
            Query = query;
            On = on;
        }

        public Join(TableQuery query, WhereCollection on, eJoinRelationShip relationShip) : this(query, on)
        {
            RelationShip = relationShip;
        }
    }

    public partial class TableQuery
    {
        private string _dbName;
        private string _tableName;

        public TableAdapter Table { get; set; }
        public bool AllFields { get; set; }
        public string Alias { get; set; }
        public TableAdapterFieldCollection Fields { get; } = new TableAdapterFieldCollection();
        public WhereCollection Where { get; } = new WhereCollection();
        public List<WhereCollection> Wheres { get; } = new List<WhereCollection>();
        public List<Join> Joins { get; } = new List<Join>();
        public List<KeyValuePair<TableAdapterField, eOrder>> OrderBy { get; } = new List<KeyValuePair<TableAdapterField, eOrder>>();
        public int Top { get; set; }
        public bool Distinct { get; set; }

        public TableQuery()
        {
        }

        /// <summary>A query on the table: with allFields every column of the table is selected.</summary>
        public TableQuery(TableAdapter table, bool allFields = true, string alias = null)
        {
            Table = table;
            AllFields = allFields;
            Alias = alias;
            if (table != null && !string.IsNullOrEmpty(alias))
                table.QueryAlias = alias;
        }

        /// <summary>Queries whose rows, put together (UNION ALL), are this query's source, under its Alias.</summary>
        public List<TableQuery> InternalQuery { get; } = new List<TableQuery>();

        public string DbName
        {
            get { return _dbName ?? Table?.DBName; }
            set { _dbName = value; }
        }

        public string TableName
        {
            get { return _tableName ?? Table?.TableName; }
            set { _tableName = value; }
        }

        public string GetSql(List<DbParameterValue> parameters) => new SqlBuilder(Connection.Instance.IsHana).Select(this, parameters);
    }

    /// <summary>Writes queries and commands as SQL in one dialect; values become parameters.</summary>
    public partial class SqlBuilder
    {
        public bool IsHana { get; }

        public SqlBuilder(bool isHana)
        {
            IsHana = isHana;
        }

        public string Quote(string name) => IsHana ? "\"" + name + "\"" : "[" + name + "]";

        public string TableRef(string dbName, string tableName)
        {
            if (string.IsNullOrEmpty(dbName))
                return Quote(tableName);
            return IsHana ? Quote(dbName) + "." + Quote(tableName) : Quote(dbName) + ".." + Quote(tableName);
        }

        private static string AliasOf(TableQuery query) => string.IsNullOrEmpty(query.Alias) ? null : query.Alias;

        private string Column(TableAdapterField field, TableQuery main)
        {
            var owner = Owner(field, main);
            var alias = owner == null ? null : AliasOf(owner) ?? (owner == main && main.Joins.Count == 0 ? null : owner.TableName);
            return (alias == null ? string.Empty : Quote(alias) + ".") + Quote(field.Name);
        }

        private static TableQuery Owner(TableAdapterField field, TableQuery main)
        {
            if (field.Table == null)
                return main;
            if (main.Table == field.Table || (main.Table != null && main.Table.Collumns.Contains(field)))
                return main;
            var join = main.Joins.FirstOrDefault(j => j.Query.Table == field.Table || (j.Query.Table != null && j.Query.Table.Collumns.Contains(field)));
            return join?.Query ?? main;
        }

        public string Select(TableQuery query, List<DbParameterValue> parameters)
        {
            var columns = new List<string>();
            if (query.InternalQuery.Count > 0)
            {
                var union = "(" + string.Join(" UNION ALL ", query.InternalQuery.Select(q => Select(q, parameters))) + ") " + Quote(query.Alias ?? "T");
                var outer = new StringBuilder(query.Distinct ? "SELECT DISTINCT " : "SELECT ");
                if (query.Top > 0 && !IsHana)
                    outer.Append("TOP " + query.Top + " ");
                outer.Append("* FROM ").Append(union);
                if (query.Top > 0 && IsHana)
                    outer.Append(" LIMIT " + query.Top);
                return outer.ToString();
            }
            AddColumns(query, query, columns);
            foreach (var join in query.Joins)
                AddColumns(join.Query, query, columns);
            if (columns.Count == 0)
                columns.Add("*");

            var sql = new StringBuilder(query.Distinct ? "SELECT DISTINCT " : "SELECT ");
            if (query.Top > 0 && !IsHana)
                sql.Append("TOP " + query.Top + " ");
            sql.Append(string.Join(", ", columns.Distinct()));
            sql.Append(" FROM ").Append(From(query));

            foreach (var join in query.Joins)
            {
                sql.Append(join.RelationShip == eJoinRelationShip.Left ? " LEFT JOIN " : join.RelationShip == eJoinRelationShip.Right ? " RIGHT JOIN " : " INNER JOIN ");
                sql.Append(From(join.Query)).Append(" ON ").Append(Conditions(join.On, query, parameters));
            }

            var wheres = new List<WhereCollection>();
            if (query.Where.Count > 0)
                wheres.Add(query.Where);
            wheres.AddRange(query.Wheres.Where(w => w.Count > 0));
            if (wheres.Count > 0)
                sql.Append(" WHERE ").Append(string.Join(" AND ", wheres.Select(w => "(" + Conditions(w, query, parameters) + ")")));

            if (query.OrderBy.Count > 0)
                sql.Append(" ORDER BY ").Append(string.Join(", ", query.OrderBy.Select(o => Column(o.Key, query) + (o.Value == eOrder.Desc ? " DESC" : string.Empty))));

            if (query.Top > 0 && IsHana)
                sql.Append(" LIMIT " + query.Top);

            return sql.ToString();
        }

        private void AddColumns(TableQuery source, TableQuery main, List<string> columns)
        {
            if ((source.AllFields || source.Fields.AllFields) && source.Table != null)
                columns.AddRange(source.Table.Collumns.Where(f => !f.Virtual).Select(f => Column(f, main)));

            foreach (var field in source.Fields)
            {
                if (field.FieldType != eFieldType.Field)
                {
                    columns.Add(Convert.ToString(field.Value) + " AS " + Quote(field.ColumnName));
                    continue;
                }

                var column = Column(field, main);
                columns.Add(string.IsNullOrEmpty(field.Alias) ? column : column + " AS " + Quote(field.Alias));
            }
        }

        private string From(TableQuery query)
        {
            var table = TableRef(query.DbName, query.TableName);
            return AliasOf(query) == null ? table : table + " " + Quote(query.Alias);
        }

        /// <summary>The collection's conditions, joined by its Relation (AND unless it says OR).</summary>
        public string Conditions(WhereCollection conditions, TableQuery main, List<DbParameterValue> parameters)
        {
            var separator = conditions.Relation == eRelationship.or ? " OR " : " AND ";
            return string.Join(separator, conditions.Select(c => Condition(c, main, parameters)));
        }

        private string Parameter(object value, TableAdapterField field, List<DbParameterValue> parameters)
        {
            var name = "@p" + parameters.Count;
            var type = field?.Type;
            if (value is string && type != System.Data.DbType.String)
                type = null;
            if (type == System.Data.DbType.DateTime2)
                type = System.Data.DbType.DateTime;
            parameters.Add(new DbParameterValue(name, value is Enum ? Convert.ToInt32(value) : value, type));
            return name;
        }

        public string Condition(QueryParam condition, TableQuery main, List<DbParameterValue> parameters)
        {
            var column = Column(condition.Field, main);

            if (condition.Value1Column != null)
                return column + Operator(condition.Condition) + Column(condition.Value1Column.Field, main);

            switch (condition.Condition)
            {
                case eCondition.IsNull:
                    return column + " IS NULL";
                case eCondition.IsNotNull:
                    return column + " IS NOT NULL";
                case eCondition.Between:
                    return column + " BETWEEN " + Parameter(condition.Value1, condition.Field, parameters) + " AND " + Parameter(condition.Value2, condition.Field, parameters);
                case eCondition.Like:
                    return column + " LIKE " + Parameter(condition.Value1, condition.Field, parameters);
                case eCondition.Contain:
                    return column + " LIKE " + Parameter("%" + condition.Value1 + "%", condition.Field, parameters);
                case eCondition.In:
                case eCondition.NotIn:
                    var values = condition.Value1 is IEnumerable list && !(condition.Value1 is string)
                        ? list.Cast<object>().ToList()
                        : new List<object> { condition.Value1 };
                    if (values.Count == 0)
                        return condition.Condition == eCondition.In ? "1=0" : "1=1";
                    return column + (condition.Condition == eCondition.In ? " IN (" : " NOT IN (") +
                           string.Join(", ", values.Select(v => Parameter(v, condition.Field, parameters))) + ")";
                default:
                    if (condition.Value1 == null)
                        return column + (condition.Condition == eCondition.NotEqual ? " IS NOT NULL" : " IS NULL");
                    return column + Operator(condition.Condition) + Parameter(condition.Value1, condition.Field, parameters);
            }
        }

        private static string Operator(eCondition condition)
        {
            switch (condition)
            {
                case eCondition.NotEqual: return " <> ";
                case eCondition.Greater: return " > ";
                case eCondition.GreaterOrEqual: return " >= ";
                case eCondition.Less: return " < ";
                case eCondition.SmallerOrEqual: return " <= ";
                default: return " = ";
            }
        }

        public string Insert(TableAdapter table, List<DbParameterValue> parameters)
        {
            var fields = table.Collumns.Where(f => !f.Virtual && !(f.AutoNumber && f.IsNull)).ToList();
            return "INSERT INTO " + TableRef(table.DBName, table.TableName) + " (" +
                   string.Join(", ", fields.Select(f => Quote(f.Name))) + ") VALUES (" +
                   string.Join(", ", fields.Select(f => Parameter(f.Value, f, parameters))) + ")";
        }

        public string Update(TableAdapter table, List<DbParameterValue> parameters)
        {
            var fields = table.Collumns.Where(f => !f.Virtual && !f.IsKey).ToList();
            return "UPDATE " + TableRef(table.DBName, table.TableName) + " SET " +
                   string.Join(", ", fields.Select(f => Quote(f.Name) + " = " + Parameter(f.Value, f, parameters))) +
                   KeyWhere(table, parameters);
        }

        /// <summary>The column's type in CREATE TABLE; a single autonumber key is the server's identity column.</summary>
        public string ColumnType(TableAdapterField field, bool singleKey)
        {
            if (field.AutoNumber && field.IsKey && singleKey)
            {
                var type = Connection.Instance.ConnectionParameter.ConnectionType ?? string.Empty;
                if (type.IndexOf("Sqlite", StringComparison.OrdinalIgnoreCase) >= 0)
                    return "INTEGER PRIMARY KEY";
                if (Connection.Instance.IsMySql)
                    return "INT AUTO_INCREMENT PRIMARY KEY";
                if (type.IndexOf("Npgsql", StringComparison.OrdinalIgnoreCase) >= 0)
                    return "SERIAL PRIMARY KEY";
                return IsHana ? "INTEGER GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY" : "INT IDENTITY(1,1) PRIMARY KEY";
            }

            switch (field.Type)
            {
                case System.Data.DbType.Int16: return "SMALLINT";
                case System.Data.DbType.Int32: return "INTEGER";
                case System.Data.DbType.Int64: return "BIGINT";
                case System.Data.DbType.Decimal:
                case System.Data.DbType.Currency:
                    return "DECIMAL(" + (field.Size > 0 ? field.Size : 19) + ", " + (field.Precision ?? 6) + ")";
                case System.Data.DbType.Double: return IsHana ? "DOUBLE" : "FLOAT";
                case System.Data.DbType.Boolean: return IsHana ? "BOOLEAN" : "BIT";
                case System.Data.DbType.Date: return "DATE";
                case System.Data.DbType.DateTime:
                case System.Data.DbType.DateTime2:
                    return IsHana ? "TIMESTAMP" : "DATETIME";
                case System.Data.DbType.Binary: return IsHana ? "BLOB" : "VARBINARY(MAX)";
                default:
                    // MySQL/MariaDB count every VARCHAR's full width against a 65,535-byte row; TEXT columns don't.
                    if (!field.IsKey && Connection.Instance.IsMySql)
                        return "TEXT";
                    return "NVARCHAR(" + (field.Size > 0 ? field.Size : 254) + ")";
            }
        }

        public string Delete(TableAdapter table, List<DbParameterValue> parameters) =>
            "DELETE FROM " + TableRef(table.DBName, table.TableName) + KeyWhere(table, parameters);

        private string KeyWhere(TableAdapter table, List<DbParameterValue> parameters)
        {
            var keys = table.KeyFields;
            if (keys.Count == 0)
                throw new InvalidOperationException("A tabela " + table.TableName + " não tem chave primária.");
            return " WHERE " + string.Join(" AND ", keys.Select(f => Quote(f.Name) + " = " + Parameter(f.Value, f, parameters)));
        }
    }
}

// Stand-in for the maker's Obberel.DI (not published): DataObject, TableAdapter (one row of a table,
// its fields found by reflection on the class's TableAdapterField members, in declaration order),
// TableAdapterDomain<T> (a lookup table seeded with fixed rows), their events and states. Reads
// and writes run their SQL through Connection on the configured connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Obberel.DI
{
    public enum eState
    {
        None = 0,
        Added = 1,
        Add = Added,
        Insert = Added,
        New = Added,
        Modified = 2,
        Update = Modified,
        Updated = Modified,
        Upd = Modified,
        A = Added,
        D = Removed,
        Del = Removed,
        Removed = 3,
        Remove = Removed,
        Deleted = Removed,
        Delete = Removed,
        SmUpdated = Modified
    }

    public partial class TableAdapterEventArgs : EventArgs
    {
        public TableAdapterEventArgs()
        {
        }

        public TableAdapterEventArgs(TableAdapter table)
        {
            Table = table;
        }

        public TableAdapter Table { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void TableAdapterEventHandler(object Sender, TableAdapterEventArgs e);

    /// <summary>An object of a database: the database (schema) it reads and writes.</summary>
    public abstract partial class DataObject
    {
        public string DBName { get; set; }
    }

    public partial class TableAdapter : DataObject
    {
        private TableAdapterFieldCollection _collumns;

        public string TableName { get; set; }
        public bool CheckStructure { get; set; }
        public eState State { get; set; } = eState.Added;

        public event TableAdapterEventHandler OnBeforeAdd;
        public event TableAdapterEventHandler OnAfterAdd;
        public event TableAdapterEventHandler OnBeforeUpdate;
        public event TableAdapterEventHandler OnAfterUpdate;
        public event TableAdapterEventHandler OnBeforeRemove;
        public event TableAdapterEventHandler OnAfterRemove;
        public event TableAdapterEventHandler OnBeforeSelect;
        public event TableAdapterEventHandler OnAfterSelect;

        public TableAdapter()
        {
            DBName = Connection.Instance.ConnectionParameter.CompanyDb;
        }

        /// <summary>The row of the named table, in the company database until DBName says otherwise.</summary>
        public TableAdapter(string tableName, bool checkStructure = true) : this()
        {
            TableName = tableName;
            CheckStructure = checkStructure;
        }

        /// <summary>A table that has no class of its own, in the given database: its queries name their fields.</summary>
        public TableAdapter(string dbName, string tableName) : this(tableName, false)
        {
            if (!string.IsNullOrEmpty(dbName))
                DBName = dbName;
        }

        /// <summary>The table's fields: the class's TableAdapterField members, base class first.</summary>
        public TableAdapterFieldCollection Collumns
        {
            get
            {
                if (_collumns == null)
                {
                    _collumns = new TableAdapterFieldCollection(FieldMembers(GetType()).Select(m => m.GetValue(this)).OfType<TableAdapterField>());
                    foreach (var column in _collumns)
                        column.Table = this;
                }

                return _collumns;
            }
        }

        public TableAdapterFieldCollection Columns => Collumns;

        private static IEnumerable<FieldInfo> FieldMembers(Type type)
        {
            if (type == null || type == typeof(TableAdapter))
                return Enumerable.Empty<FieldInfo>();
            return FieldMembers(type.BaseType).Concat(type
                .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => f.FieldType == typeof(TableAdapterField)));
        }

        public List<TableAdapterField> KeyFields => Collumns.Where(f => f.IsKey).ToList();

        public TableAdapterField GetTableField(string name) => Collumns[name];

        public string FullTableName() => new SqlBuilder(Connection.Instance.IsHana).TableRef(DBName, TableName);

        public eState StateRecord
        {
            get { return State; }
            set { State = value; }
        }

        /// <summary>Marks the row as changed, so the next save updates it.</summary>
        public void SetModifyState() => State = eState.Modified;

        /// <summary>The alias that the last query built on this row gave its table.</summary>
        public string QueryAlias { get; set; }

        /// <summary>Whether saving this row writes the change log (LogCollection); callers switch it off for bookkeeping updates.</summary>
        public bool AutoLog { get; private set; } = true;

        public void SetAutoLog(bool autoLog) => AutoLog = autoLog;

        /// <summary>The table has fixed rows (InicialValues) that UpdateValues keeps.</summary>
        public bool InicialValue { get; set; }

        public void CopyBy<T>(T source) where T : TableAdapter => CopyBy((TableAdapter)source);

        /// <summary>Loads the row's values from a data row.</summary>
        public void FillFields(DataRow row, bool fillUserFields = true) => LoadFromRow(row);

        /// <summary>Reads the row whose key fields, in order, hold the values.</summary>
        public bool GetByKey(params object[] keys)
        {
            var keyFields = KeyFields;
            for (var i = 0; i < keys.Length && i < keyFields.Count; i++)
                keyFields[i].Value = keys[i];
            return GetByKey();
        }

        /// <summary>The changes made through this row, when a caller keeps them.</summary>
        public List<Log> LogCollection { get; set; }

        public event TableAdapterEventHandler OnAfterCreate;
        public event TableAdapterEventHandler OnBeforeLoadValues;

        /// <summary>The fixed rows of the table, as the OnBeforeLoadValues handlers set them.</summary>
        public List<TableAdapter> InicialValues { get; set; } = new List<TableAdapter>();

        public List<TableAdapter> LoadValues()
        {
            OnBeforeLoadValues?.Invoke(this, new TableAdapterEventArgs(this));
            return InicialValues;
        }

        /// <summary>Adds the fixed rows the table lacks and refreshes the ones it has.</summary>
        public void UpdateValues()
        {
            foreach (var row in LoadValues())
            {
                row.DBName = DBName;
                var exists = row.Exists();
                row.State = exists ? eState.Modified : eState.Added;
                row.Save();
            }
        }

        private void Logar(eState action)
        {
            if (AutoLog) LogCollection?.Add(new Log { Date = DateTime.Now, TableName = TableName, Action = action, Key = string.Join(";", KeyFields.Select(k => k.GetString())) });
        }

        /// <summary>
        /// Creates the table when the database lacks it. Tables of SAP Business One override this
        /// with nothing.
        /// </summary>
        public virtual void Create()
        {
            var connection = Connection.Instance;
            var sql = new SqlBuilder(connection.IsHana);
            try
            {
                connection.Query("SELECT 1 FROM " + FullTableName() + " WHERE 1 = 0");
                return;
            }
            catch (Exception)
            {
            }

            var columns = Collumns.Where(f => !f.Virtual).Select(f => sql.Quote(f.Name) + " " + sql.ColumnType(f, KeyFields.Count == 1)).ToList();
            if (KeyFields.Count > 0 && !(KeyFields.Count == 1 && KeyFields[0].AutoNumber))
                columns.Add("PRIMARY KEY (" + string.Join(", ", KeyFields.Select(f => sql.Quote(f.Name))) + ")");
            connection.Execute("CREATE TABLE " + FullTableName() + " (" + string.Join(", ", columns) + ")");
            OnAfterCreate?.Invoke(this, new TableAdapterEventArgs(this));
        }

        /// <summary>Takes the values, state and database of another row of the same table.</summary>
        public void CopyBy(TableAdapter source)
        {
            DBName = source.DBName;
            TableName = source.TableName;
            CheckStructure = source.CheckStructure;
            foreach (var field in source.Collumns)
            {
                var mine = Collumns[field.Name];
                if (mine != null)
                    mine.Load(field.Value);
            }

            State = source.State;
        }

        /// <summary>Loads the row's values from a data row; columns the row lacks are left as they are.</summary>
        public void LoadFromRow(DataRow row)
        {
            foreach (var field in Collumns)
            {
                if (row.Table.Columns.Contains(field.ColumnName))
                    field.Load(row[field.ColumnName]);
                else if (row.Table.Columns.Contains(field.Name))
                    field.Load(row[field.Name]);
            }

            State = eState.None;
            OnAfterSelect?.Invoke(this, new TableAdapterEventArgs(this));
        }

        public DataTable GetData(TableQuery query)
        {
            if (query.Table == null && string.IsNullOrEmpty(query.TableName))
            {
                query.Table = this;
                query.AllFields = query.Fields.Count == 0;
            }

            OnBeforeSelect?.Invoke(this, new TableAdapterEventArgs(this));
            var parameters = new List<DbParameterValue>();
            var sql = new SqlBuilder(Connection.Instance.IsHana).Select(query, parameters);
            return Connection.Instance.Query(sql, parameters.ToArray());
        }

        public DataTable GetData() => GetData(new TableQuery(this));

        public List<T> FillCollection<T>(TableQuery query, object options = null) where T : TableAdapter, new()
        {
            return FillCollection<T>(GetData(query).Rows);
        }

        public List<T> FillCollection<T>(DataRowCollection rows) where T : TableAdapter, new()
        {
            var list = new List<T>();
            foreach (DataRow row in rows)
            {
                var item = new T { DBName = DBName };
                item.LoadFromRow(row);
                list.Add(item);
            }

            return list;
        }

        public List<T> FillCollection<T>(DataTable table) where T : TableAdapter, new() => FillCollection<T>(table.Rows);

        /// <summary>Reads the row whose key fields hold the current values; false when there is none.</summary>
        public bool GetByKey()
        {
            var query = new TableQuery(this);
            foreach (var key in KeyFields)
                query.Where.Add(new QueryParam(key, key.Value));

            var data = GetData(query);
            if (data.Rows.Count == 0)
                return false;

            LoadFromRow(data.Rows[0]);
            return true;
        }

        public bool Exists()
        {
            var query = new TableQuery(this, false);
            foreach (var key in KeyFields)
            {
                query.Fields.Add(key);
                query.Where.Add(new QueryParam(key, key.Value));
            }

            return GetData(query).Rows.Count > 0;
        }

        public virtual void Add()
        {
            var args = new TableAdapterEventArgs(this);
            OnBeforeAdd?.Invoke(this, args);
            if (args.Cancel)
                return;

            using (var trans = TransManager.GetTrans("default", true))
            {
                var parameters = new List<DbParameterValue>();
                Connection.Instance.Execute(new SqlBuilder(Connection.Instance.IsHana).Insert(this, parameters), parameters.ToArray());

                var auto = Collumns.FirstOrDefault(f => f.AutoNumber && f.IsNull);
                if (auto != null)
                    auto.Load(TableAdapterField.ConvertTo(Connection.Instance.Scalar<object>(Connection.Instance.IdentitySql), auto.Type == DbType.Int64 ? typeof(long) : typeof(int)));

                State = eState.None;
                Logar(eState.Added);
                OnAfterAdd?.Invoke(this, args);
                trans.Complete();
            }
        }

        public virtual void Update()
        {
            var args = new TableAdapterEventArgs(this);
            OnBeforeUpdate?.Invoke(this, args);
            if (args.Cancel)
                return;

            using (var trans = TransManager.GetTrans("default", true))
            {
                var parameters = new List<DbParameterValue>();
                Connection.Instance.Execute(new SqlBuilder(Connection.Instance.IsHana).Update(this, parameters), parameters.ToArray());
                State = eState.None;
                Logar(eState.Modified);
                OnAfterUpdate?.Invoke(this, args);
                trans.Complete();
            }
        }

        public virtual void Remove()
        {
            var args = new TableAdapterEventArgs(this);
            OnBeforeRemove?.Invoke(this, args);
            if (args.Cancel)
                return;

            using (var trans = TransManager.GetTrans("default", true))
            {
                var parameters = new List<DbParameterValue>();
                Connection.Instance.Execute(new SqlBuilder(Connection.Instance.IsHana).Delete(this, parameters), parameters.ToArray());
                State = eState.Removed;
                Logar(eState.Removed);
                OnAfterRemove?.Invoke(this, args);
                trans.Complete();
            }
        }

        /// <summary>Adds, updates or removes the row as its state says.</summary>
        public virtual void Save()
        {
            switch (State)
            {
                case eState.Added:
                    Add();
                    break;
                case eState.Modified:
                    Update();
                    break;
                case eState.Removed:
                    Remove();
                    break;
            }
        }

        /// <summary>Saves each line by its state, in one transaction.</summary>
        public void SaveLines<T>(IEnumerable<T> lines) where T : TableAdapter
        {
            if (lines == null)
                return;

            using (var trans = TransManager.GetTrans("default", true))
            {
                foreach (var line in lines.ToList())
                {
                    // a line of this table (e.g. a fixed row made with new) lives in this table's database
                    if (string.IsNullOrEmpty(line.DBName) || line.TableName == TableName)
                        line.DBName = DBName;
                    line.Save();
                }

                trans.Complete();
            }
        }
    }

    /// <summary>A change made through a row: when, which table and key, and what.</summary>
    public partial class Log
    {
        public DateTime Date { get; set; }
        public string TableName { get; set; }
        public string Key { get; set; }
        public eState Action { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A lookup table of ID and Description, seeded with InicialValues.</summary>
    public partial class TableAdapterDomain<T> : TableAdapter where T : struct
    {
        private readonly TableAdapterField m_ID = new TableAdapterField("ID", "Código", DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_Description = new TableAdapterField("Description", "Descrição", 100);

        public TableAdapterDomain(string tableName) : base(tableName)
        {
        }

        public T ID
        {
            get { return (T)Enum.ToObject(typeof(T), m_ID.GetInt32()); }
            set { m_ID.Value = Convert.ToInt32(value); }
        }

        public string Description
        {
            get { return m_Description.GetString(); }
            set { m_Description.Value = value; }
        }
    }

    public static partial class TableAdapterExtensions
    {
        /// <summary>Sets the state of every row, e.g. Removed before SaveLines deletes them.</summary>
        public static void SetState<T>(this IEnumerable<T> rows, eState state) where T : TableAdapter
        {
            if (rows == null)
                return;
            foreach (var row in rows)
                row.State = state;
        }
    }
}

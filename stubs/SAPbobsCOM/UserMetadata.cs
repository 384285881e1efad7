// Stand-in for the DI API user-field and user-table metadata (SAPbobsCOM UserFieldsMD, UserTablesMD, UserTables,
// UserTable). A plain host stand-in that does the work on the company's database as SAP Business One keeps it: user
// fields are rows of CUFD (valid values in UFD1) and columns U_<name> of their table; user tables are rows of OUTB
// and tables "@<name>" with Code and Name. CUFD, UFD1 and OUTB come with the company's tables (tests' data).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace SAPbobsCOM
{
    public partial interface ICompany
    {
        UserTables UserTables { get; }
    }

    public partial class Company
    {
        public UserTables UserTables => new UserTables(this);

        internal int Execute(string sql, params object?[] valores)
        {
            using var cmd = CreateCommand(sql);
            for (var i = 0; i < valores.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = valores[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd.ExecuteNonQuery();
        }

        internal object? Scalar(string sql, params object?[] valores)
        {
            using var cmd = CreateCommand(sql);
            for (var i = 0; i < valores.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = valores[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            var valor = cmd.ExecuteScalar();
            return valor is DBNull ? null : valor;
        }

        internal int Falha(Exception ex) => SetError(-1, ex.Message);

        /// <summary>What a service the stand-in does not run answers: the error is set, and the COMException to throw.</summary>
        internal System.Runtime.InteropServices.COMException Recusa(string servico, string operacao)
        {
            var descricao = $"{servico}.{operacao}: not available in the SAP Business One stand-in";
            SetError(-5002, descricao);
            return new System.Runtime.InteropServices.COMException(descricao, -5002);
        }

        internal static string Nome(string identificador) => "\"" + identificador.Replace("\"", "\"\"") + "\"";
    }

    public partial class UserFieldsMD
    {
        public string TableName { get; set; } = "";
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public BoFieldTypes Type { get; set; }
        public BoFldSubTypes SubType { get; set; }
        public int EditSize { get; set; }
        public string DefaultValue { get; set; } = "";
        public BoYesNoEnum Mandatory { get; set; }
        public string LinkedTable { get; set; } = "";
        public string LinkedUDO { get; set; } = "";
        public int FieldID { get; private set; } = -1;
        public ValidValuesMD ValidValues { get; } = new ValidValuesMD();

        string TipoSql() => Type switch
        {
            BoFieldTypes.db_Alpha => $"VARCHAR({(EditSize > 0 ? EditSize : 10)})",
            BoFieldTypes.db_Memo => "LONGTEXT",
            BoFieldTypes.db_Numeric => SubType == BoFldSubTypes.st_Time ? "SMALLINT" : "INT",
            BoFieldTypes.db_Date => "DATETIME",
            _ => "DECIMAL(21,6)"
        };

        public bool GetByKey(string TableName, int FieldID)
        {
            var rs = new Recordset(Company);
            using (var cmd = Company.CreateCommand("SELECT \"AliasID\", \"Descr\", \"TypeID\", \"EditType\", \"EditSize\", \"Dflt\", \"NotNull\", \"RTable\" FROM CUFD WHERE \"TableID\" = @p0 AND \"FieldID\" = @p1"))
            {
                var p0 = cmd.CreateParameter(); p0.ParameterName = "@p0"; p0.Value = TableName; cmd.Parameters.Add(p0);
                var p1 = cmd.CreateParameter(); p1.ParameterName = "@p1"; p1.Value = FieldID; cmd.Parameters.Add(p1);
                using var r = cmd.ExecuteReader();
                if (!r.Read()) return false;
                this.TableName = TableName;
                this.FieldID = FieldID;
                Name = r.GetString(0);
                Description = r.IsDBNull(1) ? "" : r.GetString(1);
                Type = (BoFieldTypes)Convert.ToInt32(r.GetValue(2));
                SubType = (BoFldSubTypes)Convert.ToInt32(r.GetValue(3));
                EditSize = Convert.ToInt32(r.GetValue(4));
                DefaultValue = r.IsDBNull(5) ? "" : r.GetString(5);
                Mandatory = r.IsDBNull(6) || r.GetString(6) != "Y" ? BoYesNoEnum.tNO : BoYesNoEnum.tYES;
                LinkedTable = r.IsDBNull(7) ? "" : r.GetString(7);
            }
            return true;
        }

        /// <summary>
        /// Any DbException comes back as -1, with the exception's message passed through Falha. The
        /// DI API answers with its own error codes and texts instead. Update and Remove here, and
        /// the Add and Remove of UserTablesMD and UserTable, fail the same way.
        /// </summary>
        public override int Add()
        {
            try
            {
                FieldID = Convert.ToInt32(Company.Scalar("SELECT COALESCE(MAX(\"FieldID\"), -1) + 1 FROM CUFD WHERE \"TableID\" = @p0", TableName));
                Company.Execute("INSERT INTO CUFD (\"TableID\", \"FieldID\", \"AliasID\", \"Descr\", \"TypeID\", \"EditType\", \"EditSize\", \"Dflt\", \"NotNull\", \"RTable\") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                    TableName, FieldID, Name, Description, (int)Type, (int)SubType, EditSize, DefaultValue, Mandatory == BoYesNoEnum.tYES ? "Y" : "N", LinkedTable);
                GravarValoresValidos();
                Company.Execute($"ALTER TABLE {Company.Nome(TableName)} ADD {Company.Nome("U_" + Name)} {TipoSql()} NULL");
                return 0;
            }
            catch (DbException ex) { return Company.Falha(ex); }
        }

        public override int Update()
        {
            try
            {
                Company.Execute("UPDATE CUFD SET \"Descr\" = @p0, \"EditSize\" = @p1, \"Dflt\" = @p2, \"RTable\" = @p3 WHERE \"TableID\" = @p4 AND \"FieldID\" = @p5",
                    Description, EditSize, DefaultValue, LinkedTable, TableName, FieldID);
                GravarValoresValidos();
                if (Type == BoFieldTypes.db_Alpha)
                    Company.Execute($"ALTER TABLE {Company.Nome(TableName)} MODIFY {Company.Nome("U_" + Name)} {TipoSql()} NULL");
                return 0;
            }
            catch (DbException ex) { return Company.Falha(ex); }
        }

        public override int Remove()
        {
            try
            {
                Company.Execute("DELETE FROM UFD1 WHERE \"TableID\" = @p0 AND \"FieldID\" = @p1", TableName, FieldID);
                Company.Execute("DELETE FROM CUFD WHERE \"TableID\" = @p0 AND \"FieldID\" = @p1", TableName, FieldID);
                Company.Execute($"ALTER TABLE {Company.Nome(TableName)} DROP COLUMN {Company.Nome("U_" + Name)}");
                return 0;
            }
            catch (DbException ex) { return Company.Falha(ex); }
        }

        void GravarValoresValidos()
        {
            Company.Execute("DELETE FROM UFD1 WHERE \"TableID\" = @p0 AND \"FieldID\" = @p1", TableName, FieldID);
            for (var i = 0; i < ValidValues.Linhas.Count; i++)
                if (!string.IsNullOrEmpty(ValidValues.Linhas[i].Value))
                    Company.Execute("INSERT INTO UFD1 (\"TableID\", \"FieldID\", \"IndexID\", \"FldValue\", \"Descr\") VALUES (@p0, @p1, @p2, @p3, @p4)",
                        TableName, FieldID, i, ValidValues.Linhas[i].Value, ValidValues.Linhas[i].Description);
        }
    }

    /// <summary>The valid values of a user field, with the DI API's current line.</summary>
    public partial class ValidValuesMD
    {
        internal readonly List<(string Value, string Description)> Linhas = new List<(string, string)> { ("", "") };
        int _atual;

        public int Count => Linhas.Count;
        public void SetCurrentLine(int LineNum) => _atual = LineNum;
        public void Add() { Linhas.Add(("", "")); _atual = Linhas.Count - 1; }
        public string Value { get => Linhas[_atual].Value; set => Linhas[_atual] = (value, Linhas[_atual].Description); }
        public string Description { get => Linhas[_atual].Description; set => Linhas[_atual] = (Linhas[_atual].Value, value); }
    }

    public partial class UserTablesMD
    {
        public string TableName { get; set; } = "";
        public string TableDescription { get; set; } = "";
        public BoUTBTableType TableType { get; set; }

        public bool GetByKey(string TableName)
        {
            var descricao = Company.Scalar("SELECT \"Descr\" FROM OUTB WHERE \"TableName\" = @p0", TableName);
            if (descricao == null && Company.Scalar("SELECT COUNT(*) FROM OUTB WHERE \"TableName\" = @p0", TableName) is long n && n == 0)
                return false;
            this.TableName = TableName;
            TableDescription = descricao?.ToString() ?? "";
            return true;
        }

        public override int Add()
        {
            try
            {
                Company.Execute("INSERT INTO OUTB (\"TableName\", \"Descr\", \"ObjectType\") VALUES (@p0, @p1, @p2)", TableName, TableDescription, (int)TableType);
                // Only Code and Name are created, whatever TableType says. The DI API gives
                // document and master-data user tables extra system columns of their own, such as
                // DocEntry.
                Company.Execute($"CREATE TABLE {Company.Nome("@" + TableName)} (\"Code\" VARCHAR(50) NOT NULL PRIMARY KEY, \"Name\" VARCHAR(100) NULL)");
                return 0;
            }
            catch (DbException ex) { return Company.Falha(ex); }
        }

        public override int Remove()
        {
            try
            {
                Company.Execute("DELETE FROM OUTB WHERE \"TableName\" = @p0", TableName);
                Company.Execute($"DROP TABLE {Company.Nome("@" + TableName)}");
                return 0;
            }
            catch (DbException ex) { return Company.Falha(ex); }
        }
    }

    public partial class UserTables
    {
        readonly Company _company;
        internal UserTables(Company company) { _company = company; }
        /// <summary>
        /// No check is made that the table exists, so any name gives a UserTable, and the failure
        /// only shows when Add's insert fails and returns -1. The DI API fails at Item for a table
        /// that is not defined.
        /// </summary>
        public UserTable Item(object Index) => new UserTable(_company, Index.ToString()!);
    }

    /// <summary>One row of a user table "@name": Code, Name and its U_ fields, written by Add.</summary>
    public partial class UserTable : BusinessObjectBase
    {
        readonly string _tabela;
        internal UserTable(Company company, string tabela) : base(company) { _tabela = tabela; }

        public string TableName => _tabela;
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";

        public override int Add()
        {
            try
            {
                var colunas = new List<string> { "\"Code\"", "\"Name\"" };
                var valores = new List<object?> { Code, Name };
                for (var i = 0; i < UserFields.Fields.Count; i++)
                {
                    var campo = UserFields.Fields.Item(i);
                    colunas.Add(Company.Nome(campo.Name));
                    valores.Add(campo.Value);
                }
                var marcadores = string.Join(", ", Enumerable.Range(0, valores.Count).Select(i => "@p" + i));
                Company.Execute($"INSERT INTO {Company.Nome("@" + _tabela)} ({string.Join(", ", colunas)}) VALUES ({marcadores})", valores.ToArray());
                return 0;
            }
            catch (DbException ex) { return Company.Falha(ex); }
        }
    }
}

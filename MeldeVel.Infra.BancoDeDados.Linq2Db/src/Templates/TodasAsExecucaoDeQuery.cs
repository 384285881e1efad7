/*
 * Runs raw SQL text on the company database and copies the whole result into a DataTable.
 * ObterExecucaoDeQuery hands a delegate to the inherited Executar, which supplies the connection.
 * The delegate reads the result with sequential access, and ConverteDataReaderEmDataTable builds
 * columns from the reader's schema and fills the rows. Database nulls are replaced through
 * ObterValorPadraoSeForNulo.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Data;
using System.Data.Common;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Templates
{
    public class TodasAsExecucaoDeQuery : Repositorio<DataTable>, ITodasAsExecucaoDeQuery
    {
        readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsExecucaoDeQuery(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Left empty because results come back as untyped DataTable rows, so there is no entity to
        /// map.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public DataTable ObterExecucaoDeQuery(string querySql)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, delegate (DataConnection db)
            {
                DbCommand dbCommand = db.CreateCommand();
                dbCommand.CommandText = querySql;
                // SequentialAccess requires fields to be read in ascending order; the conversion
                // loop reads each field once by increasing index, which keeps to that rule.
                DbDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SequentialAccess);
                return ConverteDataReaderEmDataTable(reader);
            });
        }

        private DataTable ConverteDataReaderEmDataTable(IDataReader dataReader)
        {
            DataTable schemaTable = new DataTable();
            // A null reader yields an empty table with no columns.
            if (dataReader == null)
                return schemaTable;

            // Column names and types come from the reader's schema; two result columns with the
            // same name make Columns.Add throw.
            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                var dataColumn = new DataColumn(dataReader.GetName(i), dataReader.GetFieldType(i));
                schemaTable.Columns.Add(dataColumn);
            }

            while (dataReader.Read())
            {
                var dataRow = schemaTable.NewRow();
                for (var i = 0; i < dataReader.FieldCount; i++)
                {
                    dataRow[i] = ObterValorPadraoSeForNulo(dataReader.GetValue(i), dataReader.GetFieldType(i));
                }
                schemaTable.Rows.Add(dataRow);
            }

            // Closed only after every row has been read.
            dataReader.Close();

            return schemaTable;

        }

        /// <summary>
        /// Turns a database null into the zero value of the column type, e.g. a null Int32 column
        /// gives 0 and a null DateTime gives DateTime.MinValue; strings and types not listed below,
        /// such as Guid, give null. Non-null values pass through unchanged.
        /// </summary>
        private object ObterValorPadraoSeForNulo(object value, Type type)
        {
            if (!(value is DBNull))
                return value;

            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return false;
                case TypeCode.Byte:
                    return (byte)0;
                case TypeCode.Char:
                    return '\0';
                case TypeCode.DateTime:
                    return DateTime.MinValue;
                case TypeCode.Decimal:
                    return 0M;
                case TypeCode.Double:
                    return 0D;
                case TypeCode.Int16:
                    return (Int16)0;
                case TypeCode.Int32:
                    return 0;
                case TypeCode.Int64:
                    return 0L;
                case TypeCode.SByte:
                    return (sbyte)0;
                case TypeCode.Single:
                    return (Single)0;
                case TypeCode.String:
                    return null;
                case TypeCode.UInt16:
                    return (UInt16)0;
                case TypeCode.UInt32:
                    return (UInt32)0;
                case TypeCode.UInt64:
                    return (UInt64)0;
            }

            return null;

        }
    }
}

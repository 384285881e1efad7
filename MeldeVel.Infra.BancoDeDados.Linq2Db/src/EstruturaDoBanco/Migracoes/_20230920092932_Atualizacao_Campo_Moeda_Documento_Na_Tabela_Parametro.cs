/*
 * Changes the ConsiderarValorMoedaDocumento column of the Parametro table from bool to int (Up)
 * and back to bool (Down). It does this by dropping the column and adding it again rather than
 * altering it in place. Up and Down both call RecriarColuna, passing the new column type and the
 * SQL that refills the column. RecriarColuna first copies every row into ValorTemporario, then
 * drops and re-adds the column, refills it and drops the helper. Each raw SQL step is issued
 * twice, once guarded by IfDatabase for SQL Server and once for HANA.
 */
using System;
using FluentMigrator;
using FluentMigrator.Builders.Alter.Table;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.Pagamentos.Parametros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230920092932, "Atualização do campo [ConsiderarValorMoedaDocumento] de bool para int na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20230920092932_Atualizacao_Campo_Moeda_Documento_Na_Tabela_Parametro : Migration
    {
        /// <summary>
        /// The table name is built by PrefixoDeTabela from the domain type's name; every step and
        /// query below uses it.
        /// </summary>
        private readonly string _nomeDaTabelaParametro = PrefixoDeTabela(nameof(Parametro));

        public override void Up() => RecriarColuna(coluna => coluna.AsInt32(), ObterQuery);

        /// <summary>
        /// Re-adds ConsiderarValorMoedaDocumento with the given type, filled by queryDoNovoValor from the old value.
        /// </summary>
        private void RecriarColuna(Func<IAlterTableColumnAsTypeSyntax, IAlterTableColumnOptionOrAddColumnOrAlterColumnSyntax> tipo, string queryDoNovoValor)
        {
            // Holds each row's value while the original column is dropped; it is removed again at
            // the end.
            Alter.Table(_nomeDaTabelaParametro)
                .AddColumn("ValorTemporario").AsInt32().Nullable();

            // This must run before the drop so that old values survive. The CASE maps '0' to 0,
            // '1' to 1, and anything else, null included, to 0.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(ObterQueryTemporario);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(ObterQueryTemporario);

            Delete.Column("ConsiderarValorMoedaDocumento")
                .FromTable(_nomeDaTabelaParametro);

            // tipo sets the type of the re-added column: AsInt32 in Up, AsBoolean in Down. The
            // column is nullable because existing rows hold no value until the next query fills
            // them.
            tipo(Alter.Table(_nomeDaTabelaParametro)
                .AddColumn("ConsiderarValorMoedaDocumento")).Nullable();

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(queryDoNovoValor);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(queryDoNovoValor);

            Delete.Column("ValorTemporario")
                .FromTable(_nomeDaTabelaParametro);
        }

        private string ObterQueryTemporario => $"UPDATE \"{_nomeDaTabelaParametro}\" SET \"ValorTemporario\" = CASE WHEN \"ConsiderarValorMoedaDocumento\" = '0' THEN 0 WHEN \"ConsiderarValorMoedaDocumento\" = '1' THEN 1 ELSE 0 END";
        /// <summary>
        /// The UPDATE has no WHERE, so every row is set. A ValorTemporario of 0 or 1 is copied
        /// unchanged and null becomes 0, so no row is left null.
        /// </summary>
        private string ObterQuery => $"UPDATE \"{_nomeDaTabelaParametro}\" SET \"ConsiderarValorMoedaDocumento\" = CASE WHEN \"ValorTemporario\" = 0 THEN 0 WHEN \"ValorTemporario\" = 1 THEN 1 ELSE 0 END";

        /// <summary>
        /// Maps 1 to '1'; anything else, including null, becomes '0'.
        /// </summary>
        private string ObterQueryReversao => $"UPDATE \"{_nomeDaTabelaParametro}\" SET \"ConsiderarValorMoedaDocumento\" = CASE WHEN \"ValorTemporario\" = 1 THEN '1' ELSE '0' END";

        // Down restores ConsiderarValorMoedaDocumento as bool, copying values through the temporary column as Up does.
        public override void Down() => RecriarColuna(coluna => coluna.AsBoolean(), ObterQueryReversao);
    }
}

/*
 * Creates the prefixed CustodiaDeChequeRetornoLancamento table on Up and drops it on Down. The
 * table has an auto-increment integer key and nullable columns for a return id, an accounting
 * entry id, debit and credit totals and an entry date.
 */
using FluentMigrator;

using System;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221219175955, "Criação tabela CustodiaDeChequeRetornoLancamento")]
    public class _20221219175955_Criacao_Da_Tabela_De_CustodiaDeChequeRetornoLancamento : Migration
    {
        /// <summary>
        /// Up and Down both use this prefixed name, so Down drops the same table that Up created.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca("CustodiaDeChequeRetornoLancamento");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                  .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                  .WithColumn("RetornoId").AsInt32().Nullable()
                  .WithColumn("LancamentoContabilId").AsInt32().Nullable()
                  .WithColumn("TotalDebito").AsDecimal().Nullable()
                  .WithColumn("TotalCredito").AsDecimal().Nullable()
                  .WithColumn("DataLancamento").AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}

/*
 * Adds a nullable integer CodigoContasAPagar column to OcorrenciaDoRetornoDeOrdemDePagamento, and
 * Down drops it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181001155705L, "Criacao de Campo [CodigoContasAPagar]  na Tabela OcorrenciaDoRetornoDeOrdemDePagamento")]
    public class _20181001155705_Criacao_de_Campo_na_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento : Migration
    {
        public override void Up()
        {
            // Existing rows get NULL in the new column, since no default is given.
            Create.Column("CodigoContasAPagar")
                        .OnTable(_nomeDaTabela)
                        .AsInt32()
                        .Nullable();
        }

        public override void Down()
        {
            // The column is dropped together with any values stored in it.
            Delete.Column("CodigoContasAPagar").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// Both Up and Down use the same name, which is resolved through PrefixoDeTabela.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

    }
}

/*
 * Adds three nullable columns to the ContratoDePagamento table and removes them again on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220103083901, "Criação de campos [IntegracaoVanApi, VanApiCodigo, VanApiNaoSalvarArquivoRemessaDiretorio] na Tabela ContratoDePagamento")]
    public class _20220103083901_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
    {
        /// <summary>
        /// Computed once and used by both methods.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento"); 

        public override void Up()
        {
            // The new columns are nullable, so rows already in the table receive null rather than
            // needing a default value.
            Create.Column("IntegracaoVanApi").OnTable(_nomeDaTabela).AsBoolean().Nullable();
            Create.Column("VanApiCodigo").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("VanApiNaoSalvarArquivoRemessaDiretorio").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            // Down removes the same three columns that Up creates, discarding any values stored in
            // them.
            Delete.Column("IntegracaoVanApi").FromTable(_nomeDaTabela);
            Delete.Column("VanApiCodigo").FromTable(_nomeDaTabela);
            Delete.Column("VanApiNaoSalvarArquivoRemessaDiretorio").FromTable(_nomeDaTabela);
        }
    }
}

/*
 * Adds a nullable boolean column UsarContaContabilMotivoAjuste to the ConsolidadorDeCartao table
 * on Up and drops it on Down; the version number in the attribute places this change in the
 * migration sequence.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200707131801L, "Criação de Campo [UsarContaContabilMotivoAjuste] na Tabela  [ConsolidadorDeCartao] de Cartao de Credito")]
    public class _20200707131801_Criacao_de_Campo_na_Tabela_ConsolidadorDeCartao : Migration
    {
        /// <summary>
        /// Resolved once per instance through PrefixoDeTabela, so Up and Down both address the same
        /// prefixed table name.
        /// </summary>
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        public override void Up()
        {
            Create.Column("UsarContaContabilMotivoAjuste")
                  .OnTable(_nomeDaTabelaConsolidadorDeCartao).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("UsarContaContabilMotivoAjuste").FromTable(_nomeDaTabelaConsolidadorDeCartao);
        }
    }
}

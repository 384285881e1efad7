/*
 * Adds the nullable integer TipoIdentificacaoContribuite to PagamentosDaOrdemDePagamento, matching
 * the column of the same name on BoletoComplemento; Down removes it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210401165325, "Criação do Campo [TipoIdentificacaoContribuite] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20210401165325_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // With no default, existing rows get NULL, and an integer column needs no
            // engine-specific handling.
            Create.Column("TipoIdentificacaoContribuite").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("TipoIdentificacaoContribuite").FromTable(_nomeDaTabela);
        }
    }
}

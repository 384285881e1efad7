/*
 * Adds two nullable columns to the prefixed ConsolidadorDeCartao table: boolean
 * ImportacaoPeloServico, and DiretorioParaRetorno, a Unicode string of up to 500 characters. Down
 * drops both.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191014115301, "Criação dos Campos [PermitirAlterarMovimentoCartao] na Tabela  [ConsolidadorDeCartao] de Cartao de Credito")]
    public class _20191014115301_Criacao_de_Campo_na_Tabela_ConsolidadorDeCartao : Migration
    {
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        public override void Up()
        {
            // The two column creations are independent of each other, and existing rows get null
            // in each.
            Create
                .Column("ImportacaoPeloServico")
                .OnTable(_nomeDaTabelaConsolidadorDeCartao)
                .AsBoolean()
                .Nullable();
            Create
                .Column("DiretorioParaRetorno")
                .OnTable(_nomeDaTabelaConsolidadorDeCartao)
                .AsString(500)
                .Nullable();


        }

        public override void Down()
        {
            // Each call drops one column without an existence check, so a column that is missing
            // makes its step fail.
            Delete.Column("ImportacaoPeloServico").FromTable(_nomeDaTabelaConsolidadorDeCartao);
            Delete.Column("DiretorioParaRetorno").FromTable(_nomeDaTabelaConsolidadorDeCartao);

        }
    }
}

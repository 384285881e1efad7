/*
 * Changes column IdentificadorFgts of the prefixed PagamentosDaOrdemDePagamento table to a
 * nullable string of length 30.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190531155820, "Alteração do Tamanho do Campo IdentificadorFgts de 16 para 30 na Tabela PagamentosDaOrdemDePagamento")]
    public class _20190531155820_Alteracao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Nullable is stated again because the Alter call gives the whole new column
            // definition, not only the new length.
            Alter.Column("IdentificadorFgts").OnTable(_nomeDaTabela)
                .AsString(30)
                .Nullable();
        }

        public override void Down()
        {

        }
    }
}

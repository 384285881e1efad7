/*
 * Adds a nullable integer FilialDestinoCodigo to PagamentosDaOrdemDePagamento, matching the column
 * of that name on TransferenciaEntreConta, and removes it in Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210601145701, "Criação dos campos [FilialDestinoCodigo] na tabela PagamentosDaOrdemDePagamento")]
    public class _20210601145701_Criacao_de_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabelaDePagamentoDaOrdemDePagamento = PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Because it is nullable, rows already present simply get null. There is no existence
            // check, so Down needs the column to exist.
            Create.Column("FilialDestinoCodigo").OnTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("FilialDestinoCodigo").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        }
    }
}

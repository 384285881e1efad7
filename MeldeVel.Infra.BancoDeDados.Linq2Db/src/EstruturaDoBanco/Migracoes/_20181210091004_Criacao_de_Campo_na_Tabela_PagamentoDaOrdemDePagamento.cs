/*
 * Adds two nullable columns to the order-of-payment payments table, an integer
 * TipoInscricaoTerceiro and a 20-character InscricaoTerceiro, and drops both on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(version: 20181210091004,
        description: "Criação de Campo [TipoInscricaoTerceiro, InscricaoTerceiro] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20181210091004_Criacao_de_Campo_na_Tabela_PagamentoDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Both columns are nullable, so existing payments are untouched. The 20-character
            // width of InscricaoTerceiro matches the EditSize of the OCPR TX_IdFiscalAut field.
            Create.Column("TipoInscricaoTerceiro").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("InscricaoTerceiro").OnTable(_nomeDaTabela).AsString(20).Nullable();
        }

        public override void Down()
        {
            Delete.Column("TipoInscricaoTerceiro").FromTable(_nomeDaTabela);
            Delete.Column("InscricaoTerceiro").FromTable(_nomeDaTabela);
        }
    }
}

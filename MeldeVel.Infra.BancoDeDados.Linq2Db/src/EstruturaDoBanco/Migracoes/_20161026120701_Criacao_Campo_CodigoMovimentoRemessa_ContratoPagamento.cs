/*
 * Adds the integer column CodigoMovimentoRemessa, with default 0, to the ContratoDePagamento
 * table.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20161026120701, "Criação do Campo [CodigoMovimentoRemessa] no Contrato Bancario de Pagamento")]
    public class _20161026120701_Criacao_Campo_CodigoMovimentoRemessa_ContratoPagamento : Migration
    {
        readonly string _nomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Default 0 is the first code seeded into the CodigoMovimentoRemessaGenerico table.
            Alter.Table(_nomeDaTabelaDeContratoDePagamento)
                .AddColumn("CodigoMovimentoRemessa")
                .AsInt32()
                .WithDefaultValue(0);
        }

        public override void Down()
        {
            // Down drops the column and any values stored in it.
            Delete.Column("CodigoMovimentoRemessa")
                .FromTable(_nomeDaTabelaDeContratoDePagamento);
        }
    }
}

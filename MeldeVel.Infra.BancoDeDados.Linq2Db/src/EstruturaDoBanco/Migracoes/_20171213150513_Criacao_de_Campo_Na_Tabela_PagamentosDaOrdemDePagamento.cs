/*
 * Adds the ContratoDestino, NrTransferencia and TecId columns to PagamentosDaOrdemDePagamento in
 * one Alter chain. Down removes the same three, leaving the table as it was before this version.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171213150513, "Criação de Campo na Tabela do PagamentosDaOrdemDePagamento")]
    public class _20171213150513_Criacao_de_Campo_Na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("ContratoDestino").AsInt32().Nullable()
                .AddColumn("NrTransferencia").AsString(20).Nullable()
                .AddColumn("TecId").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("ContratoDestino").FromTable(_nomeDaTabela);
            Delete.Column("NrTransferencia").FromTable(_nomeDaTabela);
            Delete.Column("TecId").FromTable(_nomeDaTabela);
        }
    }
}

/*
 * Adds two nullable string columns to the prefixed PontosDeVendaDoContrato table on upgrade:
 * ContaCredito of up to 30 characters and ContaCreditoDescricao of up to 100. Both are dropped on
 * rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221025141201L, "Criação de Campo na Tabela PontosDeVendaDoContrato")]
    public class _20221025141201_Cricao_Campo_Tabela_PontosDeVendaDoContrato : Migration
    {
        private readonly string _nomeDaTabelaPontosDeVendaDoContrato = PrefixoDeTabela("PontosDeVendaDoContrato");

        public override void Up()
        {
            // Each column is created by its own expression. Both are nullable, so existing rows
            // need no value.
            Create.Column("ContaCredito")
                .OnTable(_nomeDaTabelaPontosDeVendaDoContrato)
                .AsString(30)
                .Nullable();

            Create.Column("ContaCreditoDescricao")
                .OnTable(_nomeDaTabelaPontosDeVendaDoContrato)
                .AsString(100)
                .Nullable();
        }

        public override void Down()
        {
            // Down drops the columns in the same order Up created them, one expression per column.
            Delete.Column("ContaCredito").FromTable(_nomeDaTabelaPontosDeVendaDoContrato);
            Delete.Column("ContaCreditoDescricao").FromTable(_nomeDaTabelaPontosDeVendaDoContrato);
        }
    }
}

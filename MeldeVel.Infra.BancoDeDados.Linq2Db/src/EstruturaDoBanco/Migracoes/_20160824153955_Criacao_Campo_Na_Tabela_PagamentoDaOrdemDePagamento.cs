/*
 * Adds an identity primary key Codigo and two nullable integer columns, FormaDePagamentoBanco and
 * SegmentoDoBoleto, to the PagamentosDaOrdemDePagamento table. Down removes all three columns.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160824153955, "Criação dos Campos[SegmentoDoBoleto,FormaPagamentoBanco] na Tabela [IV_IB_PagamentosDaOrdemDePagamento]")]
    public class _20160824153955_Criacao_Campo_Na_Tabela_PagamentoDaOrdemDePagamento : Migration
    {
        /// <summary>
        /// The table name comes from PrefixoDeTabela. The PK constraint name used in Up and Down is
        /// written out in full, not derived from this value.
        /// </summary>
        private readonly string _nomaDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Codigo is created as an identity column, so the database numbers existing rows and
            // new rows itself.
            Create.Column("Codigo")
                .OnTable(_nomaDaTabela)
                .AsInt32()
                .PrimaryKey("PK_IV_IB_PagamentosDaOrdemDePagamento_Codigo")
                .Identity();
            
            // Both new columns are nullable, so adding them does not require values for rows
            // already in the table.
            Create.Column("FormaDePagamentoBanco")
                .OnTable(_nomaDaTabela)
                .AsInt32()
                .Nullable();


            Create.Column("SegmentoDoBoleto")
                .OnTable(_nomaDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            // The primary-key constraint created in Up is removed before Codigo is dropped.
            Delete.PrimaryKey("PK_IV_IB_PagamentosDaOrdemDePagamento_Codigo")
                .FromTable(_nomaDaTabela);

            Delete.Column("Codigo")
                .FromTable(_nomaDaTabela);

            Delete.Column("SegmentoDoBoleto")
                .FromTable(_nomaDaTabela);

            Delete.Column("FormaDePagamentoBanco")
                .FromTable(_nomaDaTabela);
        }
    }
}

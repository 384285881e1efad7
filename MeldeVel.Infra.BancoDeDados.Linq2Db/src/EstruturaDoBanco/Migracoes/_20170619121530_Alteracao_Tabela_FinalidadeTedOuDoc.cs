/*
 * Adds an integer TipoDePagamento column, defaulting to 1, to the prefixed FinalidadeTedOuDoc
 * table, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170619121530, "Alteração na tabela FinalidadeTedOuDoc, Criação do Campo [TipoDePagamento]")]
    public class _20170619121530_Alteracao_Tabela_FinalidadeTedOuDoc : Migration
    {
        private readonly string _nomeDaTabela = "FinalidadeTedOuDoc".PrefixoDeTabela();
        /// <summary>
        /// The value 1 is the Fornecedor code seeded into TipoDePagamentoBanco.
        /// </summary>
        private readonly int _tipoDePagamentoFornecedor = 1;

        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AddColumn("TipoDePagamento").AsInt32()
                .WithDefaultValue(_tipoDePagamentoFornecedor);
        }

        public override void Down()
        {
            Delete.Column("TipoDePagamento").FromTable(_nomeDaTabela);
        }
    }
}

/*
 * Adds the nullable string columns CodigoDaReceita (length 10) and IdentificadorFgts (length 16)
 * to the prefixed PagamentosDaOrdemDePagamento table. Their sizes match the OBOE user fields of
 * the same names. Down drops both columns.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe responsável por implementar a Migração de criação dos campos
    /// [CodigoDaReceita e IdentificadorFgts] na tabela [PagamentosDaOrdemDePagamento].
    /// </summary>
    [Migration(20170411174601, "Criação do Campo [CodigoDaReceita, IdentificadorFgts] na tabela PagamentosDaOrdemDePagamento")]
    public class _20170411174601_Criacao_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        /// <summary>
        /// The name comes from PrefixoDeTabela, so Up and Down address the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            Create.Column("CodigoDaReceita")
                .OnTable(_nomeDaTabela)
                .AsString(10)
                .Nullable()
                .WithDefaultValue(0);

            Create.Column("IdentificadorFgts")
                .OnTable(_nomeDaTabela)
                .AsString(16)
                .Nullable()
                .WithDefaultValue(0);
        }

        /// <summary>
        /// Removes exactly the two columns Up created, which returns the table to its shape before
        /// version 20170411174601.
        /// </summary>
        public override void Down()
        {
            Delete.Column("CodigoDaReceita").FromTable(_nomeDaTabela);
            Delete.Column("IdentificadorFgts").FromTable(_nomeDaTabela);
        }
    }
}

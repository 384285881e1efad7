/*
 * Adds ten nullable payee columns to the prefixed PagamentosDaOrdemDePagamento table: inscription
 * type and number, plus the parts of an address. It drops the same ten on rollback. Up and Down
 * both name the columns with literal strings, so renaming a column in one method must be repeated
 * in the other.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170505102701, "Criação do Campo [FavorecidoTipoDeInscricao,FavorecidoInscricao, FavorecidoEndereco] na tabela PagamentosDaOrdemDePagamento")]
    public class _20170505102701_Criacao_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        /// <summary>
        /// The table name goes through PrefixoDeTabela once per instance. Up and Down both read
        /// this one value, so they always act on the same table.
        /// </summary>
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // Only this column carries a default. It stays nullable, so the default of 1 applies
            // when an insert leaves the column out.
            Create.Column("FavorecidoTipoInscricao").OnTable(_nomeDaTabela).AsInt32().Nullable()
                .WithDefaultValue(1);

            // The text widths are fixed here. For example, the inscription holds at most 20
            // characters and the state code at most 3, so longer values will not fit.
            Create.Column("FavorecidoInscricao").OnTable(_nomeDaTabela).AsString(20)
                .Nullable();

            Create.Column("FavorecidoEnderecoTipoLogradouro").OnTable(_nomeDaTabela).AsString(10)
                .Nullable();

            Create.Column("FavorecidoEnderecoLogradouro").OnTable(_nomeDaTabela).AsString(60)
                .Nullable();

            Create.Column("FavorecidoEnderecoComplemento").OnTable(_nomeDaTabela).AsString(60)
                .Nullable();

            Create.Column("FavorecidoEnderecoNumero").OnTable(_nomeDaTabela).AsString(10)
                .Nullable();

            Create.Column("FavorecidoEnderecoBairro").OnTable(_nomeDaTabela).AsString(40)
                .Nullable();

            Create.Column("FavorecidoEnderecoCep").OnTable(_nomeDaTabela).AsString(10)
               .Nullable();

            Create.Column("FavorecidoEnderecoMunicipio").OnTable(_nomeDaTabela).AsString(60)
               .Nullable();

            Create.Column("FavorecidoEnderecoUf").OnTable(_nomeDaTabela).AsString(3)
               .Nullable();
        }

        /// <summary>
        /// Down removes the columns in the order Up created them. None of them refers to another,
        /// so that order has no effect.
        /// </summary>
        public override void Down()
        {
            Delete.Column("FavorecidoTipoInscricao").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoInscricao").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoTipoLogradouro").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoLogradouro").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoComplemento").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoNumero").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoBairro").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoCep").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoMunicipio").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoEnderecoUf").FromTable(_nomeDaTabela);
        }
    }
}

/*
 * Redefines six Favorecido address columns of PagamentosDaOrdemDePagamento with new string
 * lengths, each declared nullable.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170829172130, "Ajustes nos tamanhos de campoos de endereço da tabela PagamentosDaOrdemDePagamento")]
    public class _20170829172130_Alteracao_Campos_Endereco_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // FavorecidoEnderecoTipoLogradouro and FavorecidoEnderecoNumero get 50 characters;
            // street, complement, neighbourhood and city get 150. A length below the longest
            // stored value could make the ALTER fail on the database.
            Alter.Column("FavorecidoEnderecoTipoLogradouro").OnTable(_nomeDaTabela).AsString(50).Nullable();
            Alter.Column("FavorecidoEnderecoLogradouro").OnTable(_nomeDaTabela).AsString(150).Nullable();
            Alter.Column("FavorecidoEnderecoComplemento").OnTable(_nomeDaTabela).AsString(150).Nullable();
            Alter.Column("FavorecidoEnderecoNumero").OnTable(_nomeDaTabela).AsString(50).Nullable();
            Alter.Column("FavorecidoEnderecoBairro").OnTable(_nomeDaTabela).AsString(150).Nullable();
            Alter.Column("FavorecidoEnderecoMunicipio").OnTable(_nomeDaTabela).AsString(150).Nullable();
        }

        public override void Down()
        {
        }
    }
}

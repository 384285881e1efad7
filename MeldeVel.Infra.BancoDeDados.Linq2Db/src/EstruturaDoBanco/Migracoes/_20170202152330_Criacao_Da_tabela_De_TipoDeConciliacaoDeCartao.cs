/*
 * Creates the TipoDeConciliacaoDeCartao lookup table with a manual integer key and a 60-character
 * description. Up then inserts three fixed rows, and Down drops the table.
 */
using System.Collections.Generic;
using System.Linq;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170202152330, "Criação da Tabela TipoDeConciliacaoDeCartao")]
    public class _20170202152330_Criacao_Da_tabela_De_TipoDeConciliacaoDeCartao : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeConciliacaoDeCartao");

        public override void Up()
        {
            // Codigo has no identity, so the inserted keys 0, 1 and 2 are stored exactly as given.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(60);

            foreach (var tipo in ObterListaDeConciliacaoDeCartao())
            {
                Insert.IntoTable(_nomeDaTabela).Row(new
                {
                    Codigo = tipo.Key,
                    Descricao = tipo.Value
                });
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        /// <summary>
        /// Builds a dictionary and converts it to a list of key/value pairs. Building it as a
        /// dictionary first still rejects duplicate codes before any row is inserted.
        /// </summary>
        private List<KeyValuePair<int, string>> ObterListaDeConciliacaoDeCartao()
        {
            return new Dictionary<int, string>
            {
                {0, "Nenhuma"},
                {1, "Conciliação de Venda"},
                {2, "Conciliação de Pagamento"}
            }.ToList();
        }
    }
}

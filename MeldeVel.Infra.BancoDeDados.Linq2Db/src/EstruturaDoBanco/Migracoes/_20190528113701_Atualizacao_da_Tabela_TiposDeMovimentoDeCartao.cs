/*
 * Seeds two card-movement types into the prefixed TiposDeMovimentoDeCartao table on Up and removes
 * the same rows on Down. Both directions read their pairs from one private method, so Down targets
 * exactly the Codigo/Descricao pairs that Up inserted.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190528113701, "Atualização da Tabela TiposDeMovimentoDeCartao")]
    public class _20190528113701_Atualizacao_da_Tabela_TiposDeMovimentoDeCartao : Migration
    {
        /// <summary>
        /// PrefixoDeTabela resolves the table name once per instance, and Up and Down both reuse
        /// it.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeMovimentoDeCartao");

        public override void Up()
        {
            foreach (KeyValuePair<int, string> item in ObterListaDeTipoDeMovimentoDeCartao())
            {
                Insert.IntoTable(_nomeDaTabela).Row(new
                {
                    Codigo = item.Key,
                    Descricao = item.Value
                });
            }
        }

        public override void Down()
        {
            foreach (KeyValuePair<int, string> item in ObterListaDeTipoDeMovimentoDeCartao())
            {
                // Delete matches on both Codigo and Descricao, so a row whose Descricao was edited
                // after Up is left in place.
                Delete.FromTable(_nomeDaTabela).Row(new
                {
                    Codigo = item.Key,
                    Descricao = item.Value
                });
            }
        }

        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>() {
                { 10, "Liquidação Débito" },
                { 11, "Venda Débito" }
            };
        }
    }
}

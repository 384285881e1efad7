/*
 * Registers two card movement types, codes 15 and 16, in the TiposDeMovimentoDeCartao table. Up
 * and Down both walk the dictionary from ObterListaDeTipoDeMovimentoDeCartao. As a result,
 * rollback removes exactly the rows that Up inserted, provided their Codigo and Descricao have not
 * been changed in between.
 */
using FluentMigrator;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
    version: 20210824074201,
    description: "Carga de Dados [15 - Negociação Crédito, 16 - Liquidação Negociação Crédito] na Tabela TiposDeMovimentoDeCartao")]
    public class _20210824074201_Carga_de_Dados_na_Tabela_TiposDeMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TiposDeMovimentoDeCartao");

        public override void Up()
        {
            foreach (var entidade in ObterListaDeTipoDeMovimentoDeCartao())
                Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = entidade.Key, Descricao = entidade.Value });
        }

        public override void Down()
        {
            // The delete matches on every listed column, so a row whose Descricao was edited after
            // Up is left in place.
            foreach (var entidade in ObterListaDeTipoDeMovimentoDeCartao())
                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = entidade.Key, Descricao = entidade.Value });
        }

        /// <summary>
        /// Builds a new dictionary on each call. Add throws if a code is repeated, which keeps the
        /// codes unique.
        /// </summary>
        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            var dicionario = new Dictionary<int, string>();

            dicionario.Add(15, "Negociação Crédito");
            dicionario.Add(16, "Liquidação Negociação Crédito");

            return dicionario;
        }
    }
}

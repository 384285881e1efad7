/*
 * Inserts the card movement type with Codigo 12 into the prefixed TiposDeMovimentoDeCartao table,
 * and Down deletes it again. Both read the same dictionary, so they stay in step.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190906084101, "Atualização da Tabela TiposDeMovimentoDeCartao")]
    public class _20190906084101_Atualizacao_da_Tabela_TiposDeMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeMovimentoDeCartao");

        public override void Up()
        {
            // Each dictionary entry becomes one row, with Key going to Codigo and Value to
            // Descricao.
            foreach (var registro in ObterListaDeTipoDeMovimentoDeCartao())
            {
                Insert
                    .IntoTable(_nomeDaTabela)
                    .Row(new { Codigo = registro.Key, Descricao = registro.Value });
            }
        }

        public override void Down()
        {
            foreach (var registro in ObterListaDeTipoDeMovimentoDeCartao())
            {
                // The delete matches on both columns, so a row whose Descricao was edited after
                // insertion is left in place.
                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = registro.Key, Descricao = registro.Value });
            }
        }

        /// <summary>
        /// Adding an entry here inserts it in Up and removes it in Down.
        /// </summary>
        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>()
            {
                {12, "Ajuste Aluguel a Crédito" }
            };
        }
    }
}

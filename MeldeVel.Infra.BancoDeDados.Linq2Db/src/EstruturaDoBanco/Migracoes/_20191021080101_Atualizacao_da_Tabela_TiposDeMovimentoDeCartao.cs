/*
 * FluentMigrator migration that adds one card movement type, code 13, to the prefixed
 * TiposDeMovimentoDeCartao table and removes it on rollback; Up and Down both read the same
 * dictionary, so they act on identical rows.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The version number orders this after migration 20190906084101, which adds code 12 to the
    /// same table.
    /// </summary>
    [Migration(20191021080101, "Atualização da Tabela TiposDeMovimentoDeCartao")]
    public class _20191021080101_Atualizacao_da_Tabela_TiposDeMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeMovimentoDeCartao");

        public override void Up()
        {
            // Inserts key 13; this fails if that key is already present, and Down removes it only
            // when the text also matches.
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
                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = registro.Key, Descricao = registro.Value });
            }
        }

        /// <summary>
        /// A new dictionary is built on each call, so an entry added here is inserted by Up and
        /// deleted by Down alike.
        /// </summary>
        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>()
            {
                {13, "ChargeBack a Crédito" }
            };
        }
    }
}

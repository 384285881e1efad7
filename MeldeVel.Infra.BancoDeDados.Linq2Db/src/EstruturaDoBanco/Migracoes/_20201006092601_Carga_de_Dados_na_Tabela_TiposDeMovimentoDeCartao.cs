/*
 * Seeds card movement type code 14 into the prefixed TiposDeMovimentoDeCartao table and removes it
 * on rollback. Up and Down both loop over the same dictionary, writing each key as Codigo and each
 * value as Descricao.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201006092601, "Carga de Dados [14 - Cancelamento Parcial] na Tabela TiposDeMovimentoDeCartao")]
    public class _20201006092601_Carga_de_Dados_na_Tabela_TiposDeMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = "TiposDeMovimentoDeCartao".PrefixoDeTabela();

        public override void Up()
        {
            foreach (var linha in ObterListaDeTipoDeMovimentoDeCartao())
            {
                this.Insert.IntoTable(this._nomeDaTabela).Row(new { Codigo = linha.Key, Descricao = linha.Value });
            }
        }

        public override void Down()
        {
            foreach (var linha in ObterListaDeTipoDeMovimentoDeCartao())
            {
                // The delete matches on both Codigo and Descricao, so a row whose description was
                // changed after seeding is not removed.
                this.Delete.FromTable(this._nomeDaTabela).Row(new { Codigo = linha.Key, Descricao = linha.Value });
            }
        }

        /// <summary>
        /// Returns a new dictionary on each call, and both Up and Down read from it, so an entry
        /// added here changes both directions.
        /// </summary>
        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>
            {
                [14] = "Cancelamento Parcial"
            };
        }
    }
}

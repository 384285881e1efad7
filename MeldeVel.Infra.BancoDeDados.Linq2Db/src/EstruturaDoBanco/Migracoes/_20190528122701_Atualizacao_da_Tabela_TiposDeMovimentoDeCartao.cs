/*
 * On Up, renames the descriptions of card-movement codes 1 and 9 to add "Crédito"; on Down, writes
 * the earlier texts back. Up and Down each take their code-to-text pairs from a separate private
 * method, and every update is keyed by Codigo alone.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190528122701, "Atualização da Tabela TiposDeMovimentoDeCartao")]
    public class _20190528122701_Atualizacao_da_Tabela_TiposDeMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeMovimentoDeCartao");

        public override void Up()
        {
            foreach (KeyValuePair<int, string> item in ObterListaDeTipoDeMovimentoDeCartao())
            {
                // Only Descricao is set, and rows are picked by Codigo, so a code missing from the
                // table simply updates no row.
                Update.Table(_nomeDaTabela).Set(new
                {                                        
                    Descricao = item.Value
                }).Where(new
                {
                    Codigo = item.Key
                });
            }
        }

        public override void Down()
        {
            foreach (KeyValuePair<int, string> item in ObterListaDeTipoDeMovimentoDeCartaoAntigo())
            {
                Update.Table(_nomeDaTabela).Set(new
                {                    
                    Descricao = item.Value
                }).Where(new
                {
                    Codigo = item.Key
                });
            }
        }

        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>() {
                { 1, "Venda Crédito" },
                { 9, "Liquidação Crédito" }
            };
        }

        /// <summary>
        /// Holds the texts that Down restores. Its keys must stay aligned with
        /// ObterListaDeTipoDeMovimentoDeCartao so that each code Up renames gets reverted.
        /// </summary>
        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartaoAntigo()
        {
            return new Dictionary<int, string>() {
                { 1, "Venda" },
                { 9, "Liquidação" }
            };
        }
    }
}

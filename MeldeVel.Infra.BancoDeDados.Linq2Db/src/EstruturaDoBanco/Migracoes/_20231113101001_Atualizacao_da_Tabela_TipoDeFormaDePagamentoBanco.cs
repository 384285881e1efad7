/*
 * Inserts reference rows into the TipoDeFormaDePagamentoBanco table from a code-to-description
 * map, and Down deletes them again. Both directions read the same map, so adding an entry there
 * extends the insert and the delete together.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231113101001, "Carga Dados na Tabela TipoDeFormaDePagamentoBanco")]
    public class _20231113101001_Atualizacao_da_Tabela_TipoDeFormaDePagamentoBanco : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeFormaDePagamentoBanco");
        
        public override void Up()
        {
            foreach (var formaDePagamentoParaCriar in _formasDePagamentoParaAtualizar())
            {
                Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = formaDePagamentoParaCriar.Key, Descricao = formaDePagamentoParaCriar.Value });
            }
        }

        public override void Down()
        {
            foreach (var formaDePagamentoParaCriar in _formasDePagamentoParaAtualizar())
            {
                // Delete.Row matches on every property given, so a row is removed only when both
                // its Codigo and its Descricao still equal the map's values.
                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = formaDePagamentoParaCriar.Key, Descricao = formaDePagamentoParaCriar.Value });
            }

        }

        /// <summary>
        /// A new map is built on each call; it holds the single entry code 6, so Up inserts exactly
        /// one row.
        /// </summary>
        private Dictionary<int, string> _formasDePagamentoParaAtualizar()
        {
            return new Dictionary<int, string>()
            {
                {6,"Crédito em Conta de Mesma Titularidade" },
            };
        }
    }
}

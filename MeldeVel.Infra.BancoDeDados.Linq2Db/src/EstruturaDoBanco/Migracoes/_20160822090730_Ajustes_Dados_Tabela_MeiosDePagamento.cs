/*
 * Replaces the payment methods from code 3 upward with a shorter list, keeping codes 0 to 2. The
 * first pass removes the old codes 3 to 11, first from the join table and then from the method
 * table. The second pass inserts the new codes 3 and 4. Old code 3 Salário is deleted and reused
 * as 3 Boleto de Arrecadação. Down repeats the first pass over the same old codes.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using System.Linq;
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160822090730L, "Ajustes nos dados da Tabela MeioDePagamento")]
    public class _20160822090730_Ajustes_Dados_Tabela_MeiosDePagamento : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"MeiosDePagamento");

        private readonly string _tabelaFormaDePagamentoPorMeioDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"FormaDePagamentoPorMeioDePagamento");

        /// <summary>
        /// Old method list, used only to find which rows to delete. Each row is matched on both
        /// Codigo and Descricao.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeMeiosDePagamentoAtual =
            new Dictionary<int, string>
            {
                {0, "Não Configurado"},
                {1, "Boleto"},
                {2, "Transferência"},
                {3, "Salário"},
                {4, "Gps - Guia da Previdência Social Fgts – GFIP"},
                {5, "Fgts"},
                {6, "DARF"},
                {7, "GARE – SP ICMS"},
                {8, "GNRE e Tributos Estaduais"},
                {9, "IPTU"},
                {10, "IPVA"},
                {11, "DPVAT"}
            };

        /// <summary>
        /// New method list. Codes 0 to 2 repeat the old ones and are left untouched, because both
        /// loops start at 3.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeNovosMeiosDePagamento =
            new Dictionary<int, string>
            {
                {0, "Não Configurado"},
                {1, "Boleto"},
                {2, "Transferência"},
                {3, "Boleto de Arrecadação"},
                {4, "Tributos sem Codigo de Barras"}
            };

        /// <summary>
        /// Old codes at or above 3 are deleted, nine entries from 3 to 11.
        /// </summary>
        private const int MenorMeioPagamentoAtualExclusao = 3;

        /// <summary>
        /// New codes at or above 3 are inserted, two entries: 3 and 4.
        /// </summary>
        private const int MenorNovoMeioPagamentoInclusao = 3;

        public override void Up()
        {
            foreach (var itemAtual in _listaDeMeiosDePagamentoAtual.Where(item => item.Key >= MenorMeioPagamentoAtualExclusao).ToList())
            {
                // Join rows for the code are removed before the method row itself, so no link to a
                // deleted method remains.
                Delete.FromTable(_tabelaFormaDePagamentoPorMeioDePagamento).Row(new {TipoDoMeioPagamento = itemAtual.Key});
                // The delete must match both Codigo and Descricao. A row with code 3 but a
                // different description would stay, and inserting code 3 below would then meet the
                // primary key on Codigo.
                Delete.FromTable(_nomeDaTabela).Row(new {Codigo = itemAtual.Key, Descricao = itemAtual.Value});
            }

            // This loop runs after all deletions, so codes 3 and 4 are free when the new rows go
            // in.
            foreach (var itemAtual in _listaDeNovosMeiosDePagamento.Where(item => item.Key >= MenorNovoMeioPagamentoInclusao).ToList())
            {
                Insert.IntoTable(_nomeDaTabela)
                    .Row(new
                    {
                        Codigo = itemAtual.Key,
                        Descricao = itemAtual.Value
                    })
                ;
            }
        }

        public override void Down()
        {
            // Same filter and order as the first loop of Up: join rows first, then method rows for
            // codes 3 to 11.
            foreach (var itemAtual in _listaDeMeiosDePagamentoAtual.Where(item => item.Key >= MenorMeioPagamentoAtualExclusao).ToList())
            {
                Delete.FromTable("IV_IB_FormaDePagamentoPorMeioDePagamento").Row(new {TipoDoMeioPagamento = itemAtual.Key});

                Delete.FromTable(_nomeDaTabela).Row(new { Codigo = itemAtual.Key, Descricao = itemAtual.Value });
            }

        }
    }
}

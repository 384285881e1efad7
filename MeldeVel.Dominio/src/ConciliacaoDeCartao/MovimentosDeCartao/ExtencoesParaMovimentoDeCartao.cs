/*
 * Computes a transaction timeout from a list's size, with the same formula for card movements and
 * for card movement import lines: 60 for fewer than 300 items, otherwise 60 for each full 300.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.DetalhesDaEmpresas;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public static class ExtencoesParaMovimentoDeCartao
    {
        public static int ObterTempoParaTimeOutDaTransacao(this List<MovimentoDeCartao> listaDeMovimentos)
        {
            // Count / 300 is integer division: 599 items give 60, 650 give 2 * 60 = 120, and an
            // empty list gives 60.
            decimal tempo = listaDeMovimentos.Count < 300 ? 60 : listaDeMovimentos.Count / 300 * 60;
            return Convert.ToInt32(tempo);
        }

        public static int ObterTempoParaTimeOutDaTransacao(this List<ImportacaoDeMovimentoDeCartaoLinha> importacaoDeMovimentoDeCartaoLinhas)
        {
            decimal tempo = importacaoDeMovimentoDeCartaoLinhas.Count < 300 ? 60 : importacaoDeMovimentoDeCartaoLinhas.Count / 300 * 60;
            return Convert.ToInt32(tempo);
        }
    }
}

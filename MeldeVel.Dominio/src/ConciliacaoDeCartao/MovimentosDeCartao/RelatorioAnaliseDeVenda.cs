/*
 * Carries one row of a sale analysis report as plain settable properties: identifiers, sale date,
 * gross, discount and net amounts, and the card movements behind them. No amount is computed or
 * checked here.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public class RelatorioAnaliseDeVenda
    {
        public int Status { get; set; }
        public string ConsolidadorCodigo { get; set; }
        public string Operadora { get; set; }
        public int ContratoCodigo { get; set; }
        public DateTime DataDaVenda { get; set; }
        public int FilialCodigo { get; set; }
        public string Produto { get; set; }
        public decimal ValorBruto { get; set; }
        public decimal Desconto { get; set; }
        public decimal ValorLiquido { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<MovimentoDeCartao> Movimentos { get; set; }
        public int LancamentoContabilDeTaxaId { get; set; }
    }
}

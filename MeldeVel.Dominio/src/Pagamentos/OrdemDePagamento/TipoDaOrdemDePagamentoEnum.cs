/*
 * Lists payment order types with Description labels; Todas, CNAB, Online and
 * PagamentoDeParcelasProprias only reuse the numbers of earlier members.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
   /// <summary>
   /// Order type; zero is Nenhum and the rest follow in the declared order.
   /// </summary>
   public enum TipoDaOrdemDePagamentoEnum
   {
       [Description("Nenhum")]
       Nenhum = 0,
       [Description("Inclusão Pagamento")]
       InclusaoDePagamento,
       [Description("Exclusão Pagamento")]
       ExclusaoDePagamento,
       [Description("Inclusão Pagamento Online")]
       InclusaoDePagamentoOnline,
       [Description("Nenhum")]
       Todas = Nenhum,
       [Description("Inclusão Pagamento")]
       CNAB = InclusaoDePagamento,
       [Description("Inclusão Pagamento Online")]
       Online = InclusaoDePagamentoOnline,
       /// <summary>
       /// Pix is 4 and ArquivoDiferenca is 5, the values after InclusaoDePagamentoOnline (3).
       /// </summary>
       [Description("Inclusão Pagamento Pix")]
       Pix = 4,
       [Description("Arquivo de Diferença")]
       ArquivoDiferenca = 5,
       /// <summary>
       /// Equals 1, so by value it cannot be told apart from InclusaoDePagamento or CNAB.
       /// </summary>
       [Description("Inclusão Pagamento")]
       PagamentoDeParcelasProprias = InclusaoDePagamento
   }
}

/*
 * Links a return to an accounting entry with its debit and credit totals. DataLancamento may be
 * null.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoCobrancaLancamento
	{
		public int Codigo { get; set; }
		public int RetornoId { get; set; }
		public int LancamentoContabilId { get; set; }
		public decimal TotalDebito { get; set; }
		public decimal TotalCredito { get; set; }
		public DateTime? DataLancamento { get; set; }
	}
}

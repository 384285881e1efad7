/*
 * Holds one row identified by Codigo that pairs a TiposDeMeioPagamento with a
 * TiposDeFormaDePagamentoBancoEnum, plus the transfer type and boleto segment for that pairing. It
 * is a plain data holder with no checks or behavior.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento
{
	/// <summary>
	/// Relaciona TiposDeFormaDePagamentoBancoEnum (complemento) com TiposDeMeioPagamento (principal)
	/// </summary>
	public class VinculoDeFormaDePagamentoBancoComMeioDePagamento
	{
		public int Codigo { get; set; }
		public TiposDeMeioPagamento MeioDePagamento { get; set; }
		public TiposDeTransferenciaEnum TipoDeTransferencia { get; set; }
		public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
		public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
	}
}

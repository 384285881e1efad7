/*
 * Pairs an integer code for a bank payment form with its description.
 */
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
	public class TipoDeFormaDePagamentoBanco
	{
		public int Codigo { get; set; }

		public string Descricao { get; set; }
	}
}

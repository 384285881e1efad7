/*
 * Pairs an integer code for a payment means with its description.
 */
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
	public class TipoDeMeioDePagamento
	{
		public int Codigo { get; set; }

		public string Descricao { get; set; }
	}
}

/*
 * Holds a payment status as a short code with its description.
 */
using System;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
	public class StatusDoPagamento
	{
		public System.Int16 Codigo { get; set; }

		public string Descricao { get; set; }
	}
}

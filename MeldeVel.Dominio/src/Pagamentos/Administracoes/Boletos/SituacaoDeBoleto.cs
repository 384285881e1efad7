/*
 * Plain code-and-description pair for a boleto situation, without logic.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
	public class SituacaoDeBoleto
	{
		public Int32 Codigo { get; set; }
		public String Descricao { get; set; }
	}
}

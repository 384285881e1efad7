/*
 * Plain code-and-description pair for boleto types, using a 16-bit code.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
	public class TiposDeBoleto
	{
		public Int16 Codigo { get; set; }
		public String Descricao { get; set; }
	}
}

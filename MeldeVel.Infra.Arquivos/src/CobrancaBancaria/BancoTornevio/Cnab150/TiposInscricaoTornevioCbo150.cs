/*
 * Holds the customer registration type codes written into E segments.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
	public class TiposInscricaoTornevioCbo150
	{
		public const String CNPJ = "1";
		public const String CPF = "2";
	}
}

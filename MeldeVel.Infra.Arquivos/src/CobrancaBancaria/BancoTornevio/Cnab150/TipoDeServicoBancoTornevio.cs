/*
 * Holds the service name written into the remittance header.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
	public class TipoDeServicoBancoTornevio
	{
		public const String DEBITOAUTOMATICO = "DEBITO AUTOMATICO";
	}
}

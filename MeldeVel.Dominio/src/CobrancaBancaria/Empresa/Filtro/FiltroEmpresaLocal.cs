/*
 * Filter criteria for local companies: code and branch lists start empty rather than null, next to
 * a database name and three feature flags.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
	public class FiltroEmpresaLocal
	{
		public FiltroEmpresaLocal()
		{
			Codigos = new List<int>();
			CodigosDeFilial = new List<int>();
		}

		public List<int> Codigos { get; set; }
		public string BancoDeDados { get; set; }
		public List<int> CodigosDeFilial { get; set; }
		public bool ServicoHabilitado { get; set; }
		public bool ImpressaoAutomatica { get; set; }
		public bool EnviarBoletoDanfeXml { get; set; }
	}
}

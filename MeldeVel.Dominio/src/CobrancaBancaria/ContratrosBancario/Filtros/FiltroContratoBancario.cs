/*
 * Carries the criteria for querying bank contracts. The constructor starts the three id lists
 * empty, so callers can add ids without null checks, and every boolean defaults to false.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
	public class FiltroContratoBancario
	{
		public FiltroContratoBancario()
		{
			Codigos = new List<int>();
			EmpresasIds = new List<int>();
			BancosIds = new List<int>();
		}

		public List<int> Codigos { get; set; }
		public bool RetornoAutomatico { get; set; }
		public bool RemessaAutomatica { get; set; }
		public bool ComLinhas { get; set; }
		public List<int> EmpresasIds { get; set; }
		public string FormaDePagamento { get; set; }
		public bool ComLicencas { get; set; }
		public bool RegistraBoletoPelaApi { get; set; }
		public bool Ativo { get; set; }
		/// <summary>
		/// Ativo and Inativo are separate flags, so both can be set at the same time.
		/// </summary>
		public bool Inativo { get; set; }
		public List<int> BancosIds { get; set; }
		public string Descricao { get; set; }
		public bool PreencherCombo { get; set; }
	}
}

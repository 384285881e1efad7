/*
 * A bank occurrence with a code, a description, a numeric title status and a list of reasons. The
 * constructor starts Motivos as an empty list.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Bancos.Ocorrencias
{
	public class OcorrenciaBancaria
	{
		#region Construtores
		public OcorrenciaBancaria() 
		{
			Motivos = new List<OcorrenciaBancariaMotivo>();
		}
		#endregion

		#region Propriedades
		
		public string Codigo { get; set; }

		public string Descricao { get; set; }

		public int StatusTitulo { get; set; }
		
		public List<OcorrenciaBancariaMotivo> Motivos { get; set; }

		#endregion
	}
}

/*
 * Holds a cancel flag and a partner list, which the constructor starts empty rather than null.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
	public class EnviarEmailArgs
	{
		public EnviarEmailArgs()
		{
			ParceirosEmail = new List<IParceiroEmail>();
		}

		public bool Cancelar { get; set; }
		public List<IParceiroEmail> ParceirosEmail { get; set; }
	}
}

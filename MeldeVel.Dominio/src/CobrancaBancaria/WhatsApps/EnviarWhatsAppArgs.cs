using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.WhatsApps
{
	/// <summary>
	/// Arguments for a WhatsApp send event: the partners without a valid phone; setting Cancelar
	/// asks for the send to stop.
	/// </summary>
	public class EnviarWhatsAppArgs
	{
		public EnviarWhatsAppArgs()
		{
			ParceiroSemTelefones = new List<IParceiroTelefone>();
		}

		public bool Cancelar { get; set; }
		public List<IParceiroTelefone> ParceiroSemTelefones { get; set; }
	}
}

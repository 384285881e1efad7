/*
 * Holds a service invoice's identity, number, value, issue date, key, status, protocol, RPS number
 * and issue time.
 */
using System;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil
{
    public class NfseSkil
	{
		//chave peimaria do documento sap
		public int DocumentoId { get; set; }

		//tipo do documento Sap
		public string DocumentoTipo { get; set; }

		public string Numero { get; set; }

		public decimal ValorNota { get; set; }

		public DateTime DataEmissao { get; set; }

		public string Chave { get; set; }

		public string StatusNota { get; set; }

		public string Protocolo { get; set; }

		public string NumeroRps { get; set; }

		/// <summary>
		/// Issue time is a separate string beside the DataEmissao DateTime.
		/// </summary>
		public string HoraEmissao { get; set; }
	}
}

/*
 * Holds an invoice document's identity, values, key, status, protocol, XML payloads, DANFE and PDF
 * paths, and an authorized flag.
 */
using System;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil
{
    public class NfeSkil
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

		public string XmlNfe { get; set; }

		public string XmlRecibo { get; set; }

		public string XmlCancelamento { get; set; }

		public string CaminhoDanfe { get; set; }

		public string CaminhoPdf { get; set; }
		
		/// <summary>
		/// Authorization is a separate bool, kept apart from the StatusNota string.
		/// </summary>
		public bool Autorizada { get; set; }
	}
}

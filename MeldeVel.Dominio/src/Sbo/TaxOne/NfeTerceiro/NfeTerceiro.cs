/*
 * Holds an invoice document's identity, number, value, issue date, key, status, protocol, three
 * XML payloads and a PDF path.
 */
using System;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro
{
    public class NfeTerceiro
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

        /// <summary>
        /// The three XML payloads are kept as whole strings and are not parsed here.
        /// </summary>
        public string XmlNfe { get; set; }

        public string XmlRecibo { get; set; }

        public string XmlCancelamento { get; set; }

        public string CaminhoPdf { get; set; }
    }
}

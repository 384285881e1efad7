/*
 * Holds a service invoice's document identity, numbers, value, dates, key, status, protocol, link,
 * model, return code, company CNPJ and file paths.
 */
using System;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro
{
    public class NfseTerceiro
    {
        //chave peimaria do documento sap
        public int DocumentoId { get; set; }

        //tipo do documento Sap
        public string DocumentoTipo { get; set; }

        public string Numero { get; set; }

        /// <summary>
        /// NumeroRps and NumeroNfse are both strings, separate from Numero.
        /// </summary>
        public string NumeroRps { get; set; }

        public decimal ValorNota { get; set; }

        public DateTime DataEmissao { get; set; }

        public string Chave { get; set; }

        public string StatusNota { get; set; }

        public string Protocolo { get; set; }

        public string LinkNfse { get; set; }

        public int Modelo { get; set; }

        public string CodRetorno { get; set; }

        public string EmpresaCnpj { get; set; }

        public string NumeroNfse { get; set; }

        public string CaminhoPdf { get; set; }

        public string CaminhoDarf { get; set; }

        /// <summary>
        /// Issue time is a string, stored apart from DataEmissao.
        /// </summary>
        public string HoraEmissao { get;  set; }
    }
}

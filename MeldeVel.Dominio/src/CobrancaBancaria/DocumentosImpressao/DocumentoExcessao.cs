/*
 * Plain data carrier that pairs a document's identifying fields (id, type, serial, partner, due
 * date, installment and value) with an error message and stack text recorded against it.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao
{
    public class DocumentoExcessao
    {
        public int DocumentoId { get; set; }
        public int DocumentoTipo { get; set; }
        public string Serial { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public DateTime Vencimento { get; set; }
        public decimal Parcela { get; set; }
        public decimal ValorDocumento { get; set; }
        public string MensagemErro { get; set; }
        public string StackDoErro { get; set; }
    }
}

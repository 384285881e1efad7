/*
 * Holds one bank slip as the API sees it: document and partner references, amounts, due date,
 * digitable line, status and situation ids with a description, a link, and the invoice serial.
 */
using System;

namespace MeldeVel.Service.Servicos.Api.Models
{
    public class Boleto
    {
        public int Id { get; set; }
        public string NossoNumero { get; set; }
        public int NotaFiscal { get; set; }
        public int NumeroDaParcela { get; set; }
        public string TipoDeDocumento { get; set; }
        public string CodigoDoParceiro { get; set; }
        public string NomeDoParceiro { get; set; }
        public decimal ValorDoBoleto { get; set; }
        public DateTime DataDoVencimento { get; set; }
        public decimal ValorDoDesconto { get; set; }
        public decimal ValorDeAbatimento { get; set; }
        public decimal ValorDeJuros { get; set; }
        public decimal ValorDeMulta { get; set; }
        public string LinhaDigitavel { get; set; }
        public int StatusId { get; set; }
        public int SituacaoId { get; set; }
        public string LinkUrl { get; set; }
        public string StatusDescricao { get; set; }
        public string TipoCobranca { get; set; }

        public string SerialDaNf { get; set; }
    }
}

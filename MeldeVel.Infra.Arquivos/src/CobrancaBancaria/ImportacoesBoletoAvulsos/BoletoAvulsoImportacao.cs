/*
 * Holds one loose boleto row after LeitorDeBoletoAvulsoImportacao has converted it, with the
 * installment value already parsed and divided by 100.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos
{
    public class BoletoAvulsoImportacao
    {
        public int ContratoId { get; set; }
        public DateTime? Data { get; set; }
        public DateTime DataVencimento { get; set; }
        public int EmpresaId { get; set; }
        public decimal ValorDaParcela { get; set; }
        public string CodigoParceiro { get; set; }
        public int ParcelaId { get; set; }
        public string Observacoes { get; set; }
    }
}

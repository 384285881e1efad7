/*
 * Holds one debit record: the client's identifiers at the company and at the bank, the debit
 * agency, due and movement dates, amount, currency, return and movement codes, and the client's
 * name, document number and city. It has no behavior; ContaCorrenteCobranca keeps these records in
 * DocumentosDebitoCc, which starts empty.
 */
using System;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class DocumentoDebitoCc
    {
        public string TipoDeRegistro { get; set; }
        public string IdClienteEmpresa { get; set; }
        public string AgenciaDebito { get; set; }
        public string IdClienteNoBanco { get; set; }
        public string IdClienteEmpresaNovo { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorDebito { get; set; }
        public DateTime DataMovimento { get; set; }
        public string CodigoMoeda { get; set; }
        public string SeuNumero { get; set; }
        public string CodigoDeRetorno { get; set; }
        public int CodigoMovimento { get; set; }
        public string NomeDoCliente { get; set; }
        public int TipoCnpjCpf { get; set; }
        public string CnpjCpf { get; set; }
        public string CidadeCliente { get; set; }
        public string UfCliente { get; set; }
    }
}

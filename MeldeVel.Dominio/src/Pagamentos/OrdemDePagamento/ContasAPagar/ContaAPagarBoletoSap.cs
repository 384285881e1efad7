/*
 * Carries one payable built around a boleto: partner code and name, the boleto's code, payment
 * form, due date and total, plus the contract, branch, posting, document and due dates, journal
 * remarks, the boleto itself and its installments. It is plain data with no behavior. Parcelas
 * starts null, so callers must assign a list before adding to it.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar
{
    public class ContaAPagarBoletoSap
    {
        public int Codigo { get; set; }
        public string CodigoDoParceiro { get; set; }
        public string NomeDoParceiro { get; set; }
        public int CodigoDoBoleto { get; set; }
        public string FormaDePagamentoDoBoleto { get; set; }
        public DateTime DataDeVencimentoDoBoleto { get; set; }
        public decimal ValorTotalDoBoleto { get; set; }
        public string Observacoes { get; set; }
        public ContratoBancarioDePagamento Contrato { get; set; }
        public int CodigoDaFilial { get; set; }
        public DateTime DataDeLancamento { get; set; }
        public DateTime DataDoDocumento { get; set; }
        public DateTime DataDeVencimento { get; set; }
        public string ObervacoesDoDiario { get; set; }
        public Boleto Pagamento { get; set; }
        public List<Parcela> Parcelas { get; set; }
    }
}

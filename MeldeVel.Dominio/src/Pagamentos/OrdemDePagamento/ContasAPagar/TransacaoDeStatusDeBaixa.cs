/*
 * Describes a move of settlement status from StatusDeOrigem to StatusDeDestino for the paid
 * payables of one contract, with their payment date. ContasAPagas is not created here and starts
 * null.
 */
using MeldeVel.Dominio.Pagamentos.Enums;

using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar
{
    public class TransacaoDeStatusDeBaixa
    {
        public StatusDasTransacaosDeBaixa StatusDeOrigem { get; set; }
        public StatusDasTransacaosDeBaixa StatusDeDestino { get; set; }
        public DateTime DataPagamento { get; set; }
        public List<ContaAPagarBoletoSap> ContasAPagas { get; set; }
        public ContratoBancarioDePagamento Contrato { get; set; }
    }
}

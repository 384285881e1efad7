/*
 * Common surface of a payment method: a read-only kind plus settable dates, amount, project, bank,
 * contract, revenue code and enum classifications.
 */
using System;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface IMeioDePagamento
    {
        void ValidateAndThrow();
        TiposDeMeioPagamento TipoDePagamento { get; }
        MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
        TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
	    DateTime Vencimento { get; set; }
        DateTime DataDePagamento { get; set; }
        decimal TotalDoPagamento { get; set; }
        Boolean RestrigirProjeto { get; set; }
        string Projeto { get; set; }
        /// <summary>
        /// The int TipoDePagamentoBanco and the enum TipoDePagamentoBancoEnum are separate
        /// properties; nothing in the interface keeps them in step.
        /// </summary>
        int TipoDePagamentoBanco { get; set; }
        MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco.TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum { get; set; }
        string CodigoDoBanco { get; set; }
        int CodigoDoContrato { get; set; }
        string CodigoDaReceita { get; set; }
        int BeneficiarioDePagamento { get; set; }
    }
}

/*
 * Describes a payment of the OrdemDePagamentoADisposicao kind as an IMeioDePagamento, with
 * TipoDePagamento fixed to that value. The rest is settable data: dates, amounts, bank form and
 * type, contract, revenue and document data, and supplier account. Validation goes through an
 * injected FluentValidation validator, to which the object passes itself, so the caller can
 * validate it without holding the validator.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao
{
    public class MeioDePagamentoOrdemDePagamentoADisposicao : IMeioDePagamento
    {
		private readonly IValidator<MeioDePagamentoOrdemDePagamentoADisposicao> _validator;
		public TiposDeMeioPagamento TipoDePagamento => TiposDeMeioPagamento.OrdemDePagamentoADisposicao;
        public MeioDePagamentoOrdemDePagamentoADisposicao(IValidator<MeioDePagamentoOrdemDePagamentoADisposicao> validator)
		{
			_validator = validator;
		}
		/// <summary>
		/// Throws FluentValidation's ValidationException when any rule fails; the rules read the
		/// properties at this moment, so set them first.
		/// </summary>
		public void ValidateAndThrow()
		{
			_validator.ValidateAndThrow(this);
		}
		public DateTime Vencimento { get; set; }
		public DateTime DataDePagamento { get; set; }
		public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
		public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
        public decimal TotalDoPagamento { get; set; }
		public bool RestrigirProjeto { get; set; }
		public string Projeto { get; set; }
        public int TipoDePagamentoBanco { get; set; }
		/// <summary>
		/// Another view of TipoDePagamentoBanco: both read and write the same int, and the cast
		/// does not check that the int is a defined enum value.
		/// </summary>
		public TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum
		{
			get => (TipoDePagamentoBancoEnum)TipoDePagamentoBanco;
			set => TipoDePagamentoBanco = (int)value;
		}
        public string CodigoDoBanco { get; set; }
        public int CodigoDoContrato { get; set; }
        public string CodigoDaReceita { get; set; }
		public int BeneficiarioDePagamento { get; set; }
        public DateTime DataReferencia { get; set;}
        public string NumeroDoDocumento { get;set; }
        public decimal ValorPrincipal { get; set;}
        public decimal ValorMulta { get; set; }
        public decimal ValorJuro { get; set; }
        public DateTime DataVencimento { get; set; }
        public int ItemDeFormulario { get; set; }
        public int CodigoDaContaDoFornecedor { get; set; }
        public string NumeroDaConta { get; set; }
        public string NumeroDaAgencia { get; set; }
        public ConfiguracaoDeBanco ConfiguracaoDeBanco { get; set; }
        /// <summary>
        /// When set, the validator uses this contract for the date check instead of looking one up
        /// by CodigoDoContrato.
        /// </summary>
        public ContratoBancarioDePagamento Contrato { get; set; }
    }
}

/*
 * Holds the data of a payment slip used as a payment method, exposing several stored numbers
 * through enum-typed cast properties. Both constructors set the payment type to Boleto, so when
 * Boleto.VinculeMeioDePagamento links an instance it copies Boleto onto the slip unless the type
 * was changed in between. Validation is delegated to the injected FluentValidation validator.
 */
using System;
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
	/// <summary>
	/// Slip payment method; the parameterless constructor leaves the validator null.
	/// </summary>
	public class MeioDePagamentoBoleto : IMeioDePagamento
	{
		/// <summary>
		/// Read only by ValidateAndThrow, whose FluentValidation call throws a ValidationException
		/// when any rule fails.
		/// </summary>
		private readonly IValidator<MeioDePagamentoBoleto> _validator;

		/// <summary>
		/// This constructor sets TipoDePagamento to Boleto.
		/// </summary>
		public MeioDePagamentoBoleto(IValidator<MeioDePagamentoBoleto> validator)
		{
			_validator = validator;
			TipoDePagamento = TiposDeMeioPagamento.Boleto;
		}
		public MeioDePagamentoBoleto()
		{
			TipoDePagamento = TiposDeMeioPagamento.Boleto;
		}

		/// <summary>
		/// Throws a null reference error when the instance came from the parameterless constructor.
		/// </summary>
		public void ValidateAndThrow()
		{
			_validator.ValidateAndThrow(this);
		}

		public Int32 TipoDoBoleto { get; set; }
		public TiposDeMeioPagamento TipoDePagamento { get; set; }
		/// <summary>
		/// Plain cast of the stored number, with no range check.
		/// </summary>
		public TiposDeMeioDePagamentoBoleto TiposDeMeioDePagamentoBoleto { get => (TiposDeMeioDePagamentoBoleto)TipoDoBoleto; set => TipoDoBoleto = (Int32)value; }
		/// <summary>
		/// Stored as set, with no derivation from the barcode; Boleto.SegmentoDoBoleto, by
		/// contrast, can read the barcode's second digit.
		/// </summary>
		public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
		public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
		public DateTime Vencimento { get; set; }
		/// <summary>
		/// Stays DateTime.MinValue until assigned; Boleto.VinculeMeioDePagamento fills it from the
		/// slip's PmntDate only while it is still MinValue.
		/// </summary>
		public DateTime DataDePagamento { get; set; }
		/// <summary>
		/// Alias of ValorDoBoleto; setting either one changes both.
		/// </summary>
		public Decimal TotalDoPagamento { get => ValorDoBoleto; set => ValorDoBoleto = value; }
		public Boolean RestrigirProjeto { get; set; }
		public String Projeto { get; set; }
		/// <summary>
		/// Unlike Boleto.TipoDePagamentoBanco, this number has no clamp to 1 and no segment-based
		/// override to 4, so an unset value casts to enum value 0.
		/// </summary>
		public Int32 TipoDePagamentoBanco { get; set; }
		public TipoDePagamentoBanco.TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum
		{
			get { return (TipoDePagamentoBanco.TipoDePagamentoBancoEnum)TipoDePagamentoBanco; }
			set { TipoDePagamentoBanco = (Int32)value; }
		}
		
		public String CodigoDoBanco { get; set; }
		public Int32 CodigoDoContrato { get; set; }
		public String CodigoBarras { get; set; }
		public String LinhaDigitavel { get; set; }
		public String NumeroDoDocumento { get; set; }
		public Decimal ValorDoBoleto { get; set; }
		public String Observacao { get; set; }
		public DateTime? MesReferencia { get; set; }
		public Decimal ValorDescontoPorAntecipacao1 { get; set; }
		public Decimal PorcentagemDescontoPorAntecipacao1 { get; set; }
		public Decimal ValorDescontoPorAntecipacao2 { get; set; }
		public Decimal PorcentagemDescontoPorAntecipacao2 { get; set; }
		public String CodigoDaReceita { get; set; }
		public String IdentificadorFgts { get; set; }
		public Boolean DescontoPorInstrucao { get; set; }
		public Boolean PermitirPagaBoletoMultaJuros { get; set; }
		public Boolean BoletoSemValor { get; set; }
		public Int32 ItemDeFormulario { get; set; }
		public Int32 BeneficiarioDePagamento { get; set; }
		public String CnpjContribuinte { get; set; }
		public ContratoBancarioDePagamento Contrato { get; set; }
		public Boolean NaoValidarCredito { get; set; }
	}
}

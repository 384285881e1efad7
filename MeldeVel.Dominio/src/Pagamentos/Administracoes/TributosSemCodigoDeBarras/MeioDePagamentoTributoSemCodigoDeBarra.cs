/*
 * Describes a tax payment made without a barcode. It carries the tax data (revenue code, reference
 * date, principal, fine, interest and taxpayer) alongside the general payment fields. A second
 * class holds the options for paying such taxes in a batch. Validation is not automatic: callers
 * invoke ValidateAndThrow, which runs the validator injected through the constructor.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras
{
    public class MeioDePagamentoTributoSemCodigoDeBarra : IMeioDePagamento
    {
        /// <summary>
        /// Injected validator that ValidateAndThrow applies to this instance; the constructor is
        /// the only place it is set.
        /// </summary>
        private readonly IValidator<MeioDePagamentoTributoSemCodigoDeBarra> _validator;
        public DateTime Vencimento { get; set; }
        public DateTime DataDePagamento { get; set; }
        public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
        /// <summary>
        /// Fixed to the no-barcode tax type; there is no setter.
        /// </summary>
        public TiposDeMeioPagamento TipoDePagamento => TiposDeMeioPagamento.TributoSemCodigoDeBarras;
        public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
        public decimal TotalDoPagamento { get; set; }
        public bool RestrigirProjeto { get; set; }
        public string Projeto { get; set; }
        public int TipoDePagamentoBanco { get; set; }
        /// <summary>
        /// Enum view over TipoDePagamentoBanco: reading casts the stored int and writing stores the
        /// enum's int, so both properties always agree.
        /// </summary>
        public TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum { get => (TipoDePagamentoBancoEnum)TipoDePagamentoBanco; set => TipoDePagamentoBanco = ((int)value); }
        public string CodigoDoBanco { get; set; }
        public int CodigoDoContrato { get; set; }
        public string CodigoDaReceita { get; set; }
        public int BeneficiarioDePagamento { get; set; }
        public DateTime DataReferencia { get; set; }
        public string NumeroDoDocumento { get; set; }
        public decimal ValorPrincipal { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorOutraEntidade { get; set; }
        public decimal ValorJuro { get; set; }
        public DateTime DataVencimento { get; set; }
        public int ItemDeFormulario { get; set; }
        public string CnpjContribuinte { get; set; }
        public int TipoDeIdentificacaoContribuite { get; set; }
        public int DividaAtivaEtiqueta { get; set; }
        public string NumeroParcelaNotificacao { get; set; }

        public MeioDePagamentoTributoSemCodigoDeBarra(IValidator<MeioDePagamentoTributoSemCodigoDeBarra> validator)
        {
            _validator = validator;
        }

        /// <summary>
        /// FluentValidation's ValidateAndThrow throws a ValidationException listing the failures
        /// when any rule fails, and returns normally otherwise.
        /// </summary>
        public void ValidateAndThrow()
        {
            _validator.ValidateAndThrow(this);
        }
    }
    
    /// <summary>
    /// Options shared by a batch of no-barcode tax payments: the contract, the payment date, the
    /// project restriction and the payment form.
    /// </summary>
    public class ParametroDaTributoSemCodigoDeBarraEmLote
    {
        public Pagamentos.Contratos.ContratoBancarioDePagamento Contrato { get; set; }
        public int ContratoCodigo { get; set; }
        public string ContratoCombo { get; set; }
        public DateTime DataDoPagamento { get; set; }
        public bool RestringirProjeto { get; set; }
        public string Projeto { get; set; }
        public int ItemDeFormulario { get; set; }
        public int TiposDeFormaDePagamentoId { get; set; }
        /// <summary>
        /// Like TipoDePagamentoBancoEnum above, this property reads and writes the int held in
        /// TiposDeFormaDePagamentoId.
        /// </summary>
        public TiposDeFormaDePagamentoBancoEnum TiposDeFormaDePagamentoBancoEnum { get => (TiposDeFormaDePagamentoBancoEnum)TiposDeFormaDePagamentoId; set => TiposDeFormaDePagamentoId = ((int)value); }
        public bool PagarNoContratoPadraoDaFilial { get; set; }
    }
}

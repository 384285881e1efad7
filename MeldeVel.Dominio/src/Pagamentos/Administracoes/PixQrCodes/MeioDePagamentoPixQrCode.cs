/*
 * Holds the data for one Pix QR code payment as an IMeioDePagamento: amount, dates, bank and
 * contract fields. Validation is handed to an injected FluentValidation validator through
 * ValidateAndThrow. The parameterless constructor presets the payment type to Boleto, and the
 * validator's Pix-layout rule only looks at the contract when the type is PixQrCode.
 * ParametroParaPixQrCodeEmLote carries the contract, date, form item and project choices shared by
 * a batch of such payments.
 */
using System;
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;

public class MeioDePagamentoPixQrCode : IMeioDePagamento
{
    private readonly IValidator<MeioDePagamentoPixQrCode> _validator;

    public MeioDePagamentoPixQrCode(IValidator<MeioDePagamentoPixQrCode> validator)
    {
        _validator = validator;
    }

    public MeioDePagamentoPixQrCode()
    {
        TipoDePagamento = TiposDeMeioPagamento.Boleto;
    }

    /// <summary>
    /// Runs every rule of the injected validator against this instance; a failing rule ends the
    /// call with FluentValidation's ValidationException instead of returning a result.
    /// </summary>
    public void ValidateAndThrow()
    {
        _validator.ValidateAndThrow(this);
    }

    #region Valores aplicaveis a todos

    public TiposDeMeioPagamento TipoDePagamento { get; set; }
    public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
    public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
    public DateTime Vencimento { get; set; }
    public DateTime DataDePagamento { get; set; }
    /// <summary>
    /// TotalDoPagamento has no storage of its own: reading or writing it reads or writes
    /// ValorDoBoleto, so the validator's value rule covers both.
    /// </summary>
    public decimal TotalDoPagamento { get => ValorDoBoleto; set => ValorDoBoleto = value; }
    public bool RestrigirProjeto { get; set; }
    public string Projeto { get; set; }

    #endregion Valores aplicaveis a todos

    #region Segmento O (em comum com Tributos)

    public int TipoDePagamentoBanco { get; set; }
    /// <summary>
    /// Typed view over the int TipoDePagamentoBanco; the cast does no range check, so an int with
    /// no matching enum member comes back as that bare number.
    /// </summary>
    public TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum { get => (TipoDePagamentoBancoEnum)TipoDePagamentoBanco; set => TipoDePagamentoBanco = (int)value; }
    public string CodigoDoBanco { get; set; }
    public int CodigoDoContrato { get; set; }
    public string CodigoDaReceita { get; set; }
    public int BeneficiarioDePagamento { get; set; }
    public string NumeroDoDocumento { get; set; }
    public decimal ValorDoBoleto { get; set; }
    public string Observacao { get; set; }
    public int ItemDeFormulario { get; set; }
    public string QrCodePix { get; set; }
    public string TxId { get; set; }
    public string LinkUrlPix { get; set; }

    #endregion Segmento O (em comum com Tributos)

    public bool DescontoPorInstrucao { get; set; }
    public string CnpjContribuinte { get; set; }
    public bool PermitirPagaBoletoMultaJuros { get; set; }
    public ContratoBancarioDePagamento Contrato { get; set; }
}

public class ParametroParaPixQrCodeEmLote
{
    public ContratoBancarioDePagamento Contrato { get; set; }
    public DateTime DataDoPagamento { get; set; }
    public int ItemDeFormulario { get; set; }
    public bool RestringirProjeto { get; set; }
    public string Projeto { get; set; }
    public bool SugerirVencimentoComoDataDePagamento { get; set; }
    public bool PagarNoContratoPadraoDaFilial { get; set; }
    public int ContratoCodigo { get; set; }
    public string ContratoCombo { get; set; }
}

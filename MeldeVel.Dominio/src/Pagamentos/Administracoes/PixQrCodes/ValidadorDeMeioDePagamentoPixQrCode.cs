/*
 * FluentValidation rules for a Pix QR code payment, checked against company holiday data, existing
 * payments and the bank contract. Each contract-dependent rule uses the payment's Contrato when it
 * is set and otherwise loads the contract by CodigoDoContrato. Rules on a computed bool use
 * NotEmpty, which fails when the result is false, the bool default.
 */
using System;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;

public class
    ValidadorDeMeioDePagamentoPixQrCode : AbstractValidator<MeioDePagamentoPixQrCode>
{
    private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
    private readonly ITodosOsDetalhesDoFeriado _todosOsDetalhesDoFeriado;
    private readonly ITodosOsPagamento _todosOsPagamento;
    private readonly ITodosOsContratos _todosOsContratos;

    public ValidadorDeMeioDePagamentoPixQrCode(
        IDetalhesDaEmpresa detalhesDaEmpresa,
        ITodosOsDetalhesDoFeriado todosOsDetalhesDoFeriado,
        ITodosOsPagamento todosOsPagamento,
        ITodosOsContratos todosOsContratos
    )
    {
        _detalhesDaEmpresa = detalhesDaEmpresa;
        _todosOsDetalhesDoFeriado = todosOsDetalhesDoFeriado;
        _todosOsPagamento = todosOsPagamento;
        _todosOsContratos = todosOsContratos;

        RuleFor(c => c.QrCodePix).NotEmpty()
            .WithMessage("O QrCode do Pix não foi informado.");

        RuleFor(c => c.Vencimento)
            .NotNull().WithMessage("A data de vencimento do boleto não foi informada.")
            .NotEqual(DateTime.MinValue).WithMessage("A data de vencimento do boleto não foi informada.");

        // Rejects a payment date after the due date unless the contract allows overdue payment or
        // every day from the due date up to the day before payment is a weekend or holiday.
        RuleFor(c => ValidouADataDoPagamento(c))
            .NotEmpty().WithMessage("Não é possível pagar o boleto vencido.");

        // Besides a date before today, this rule also fails when no contract is found.
        RuleFor(c => ValidouADataDePagamento(_todosOsContratos, c)).NotEmpty()
            .WithMessage("A data de Pagamento não pode ser menor que a data atual.");
        
        // Fails when the payment repository already has a payment for this LinkUrlPix and TxId
        // pair.
        RuleFor(c => QrCodeNaoEhValidoParaNovoBoleto(c)).NotEmpty()
            .WithMessage("Existe previsão de pagamento gerada para esse Pix QrCode.");

        RuleFor(c => c.LinkUrlPix).NotEmpty().WithMessage("O LinkUrl / Chave PIX não foi encontrada no QrCode.");

        RuleFor(c => c.DataDePagamento).NotEmpty().WithMessage("Data de Pagamento é obrigatório.");

        RuleFor(c => c.ValorDoBoleto).NotNull().WithMessage("O valor do boleto não foi informado.")
            .GreaterThan(0).WithMessage("O valor do boleto não pode ser menor ou igual a zero.");

        RuleFor(c => c.FormaDePagamentoBanco).Must(EhValidaFormaDePagamentoBanco)
            .WithMessage("A forma de pagamento no Banco não pode ser vazia.");

        RuleFor(c => c.TipoDePagamento).Must(EhValidoParaPix)
            .WithMessage("PIX não implementado para o Banco e Layout do contrato");
    }

    /// <summary>
    /// Other payment types pass. For PixQrCode the contract's remittance layout must exist and have
    /// PixImplementado set, so a missing contract or layout fails.
    /// </summary>
    private bool EhValidoParaPix(MeioDePagamentoPixQrCode meioDePagamento, TiposDeMeioPagamento tipoMeioPagamento)
    {
        if (tipoMeioPagamento != TiposDeMeioPagamento.PixQrCode) return true;
        var contrato = meioDePagamento.Contrato ??
                       _todosOsContratos.ObterPor(meioDePagamento.CodigoDoContrato);
        return contrato?.LayoutDaRemessa is { PixImplementado: true };
    }

    private bool EhValidaFormaDePagamentoBanco(TiposDeFormaDePagamentoBancoEnum formaDePagamentoBanco)
    {
        return formaDePagamentoBanco != TiposDeFormaDePagamentoBancoEnum.Vazio;
    }

    private bool ValidouADataDePagamento(
        ITodosOsContratos todosOsContratos,
        MeioDePagamentoPixQrCode meioDePagamentoPixQrCode)
    {
        var contrato = meioDePagamentoPixQrCode.Contrato ??
                       todosOsContratos.ObterPor(meioDePagamentoPixQrCode.CodigoDoContrato);

        if (contrato is null) return false;
        if (contrato.PermitirPagamentoRetroativo) return true;
        // Compares with today's date at midnight, so any time on today passes.
        return meioDePagamentoPixQrCode.DataDePagamento >= DateTime.Today;
    }
    
    private bool QrCodeNaoEhValidoParaNovoBoleto(MeioDePagamentoPixQrCode meioDePagamentoPixQrCode)
    {
        return !_todosOsPagamento.ExisteParaOQrCodePix(meioDePagamentoPixQrCode.LinkUrlPix, meioDePagamentoPixQrCode.TxId);
    }

    /// <summary>
    /// Worked example: due Saturday, paid Monday; the due date is non-business, the loop checks
    /// Saturday and Sunday, both non-business, so the rule passes. Paid Tuesday instead, Monday is
    /// also checked and fails unless it is a holiday.
    /// </summary>
    private bool ValidouADataDoPagamento(MeioDePagamentoPixQrCode meioDePagamentoPixQrCode)
    {
        var diasNaoUteis = new[] { DayOfWeek.Sunday, DayOfWeek.Saturday };

        if (meioDePagamentoPixQrCode.DataDePagamento <= meioDePagamentoPixQrCode.Vencimento) return true;
        var contrato = meioDePagamentoPixQrCode.Contrato ??
                       _todosOsContratos.ObterPor(meioDePagamentoPixQrCode.CodigoDoContrato);

        if (contrato is not null)
            if (contrato.NaoBloquearBoletoVencido)
                return true;

        var detalhesDaEmpresa = _detalhesDaEmpresa.Obter();

        // A due date that is neither a holiday nor a weekend leaves nothing to excuse the delay,
        // so the rule fails at once.
        if (_todosOsDetalhesDoFeriado.ObterPorData(detalhesDaEmpresa.CodigoDaTabelaDeFeriado,
                    meioDePagamentoPixQrCode.Vencimento)
                is null && !diasNaoUteis.Contains(meioDePagamentoPixQrCode
                    .Vencimento
                    .DayOfWeek)) return false;

        // The payment day itself is excluded from the check.
        for (var data = meioDePagamentoPixQrCode.Vencimento;
             data < meioDePagamentoPixQrCode.DataDePagamento;
             data = data.AddDays(1))
        {
            var detalhesDoFeriado = _todosOsDetalhesDoFeriado.ObterPorData(
                detalhesDaEmpresa.CodigoDaTabelaDeFeriado, data);
            if (!diasNaoUteis.Contains(data.DayOfWeek) && detalhesDoFeriado is null) return false;
        }

        return true;
    }
}

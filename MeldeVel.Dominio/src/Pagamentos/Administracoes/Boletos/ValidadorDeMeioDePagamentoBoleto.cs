/*
 * Validates a boleto payment method with FluentValidation, declaring every rule in the
 * constructor. Several rules call private helpers that use the contract, taken from the payment or
 * else loaded by its contract code. These helpers also consult the business-day service or the
 * payment repository. A helper returning false fails its rule through NotEmpty, because false is
 * the default bool value, so a true result means the check passed. Each rule reports its own
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public class ValidadorDeMeioDePagamentoBoleto : AbstractValidator<MeioDePagamentoBoleto>
    {
        readonly ITodosOsPagamento _todosOsPagamento;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly Comum.VencimentosEmDiaUtils.IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;

        public ValidadorDeMeioDePagamentoBoleto(ITodosOsPagamento todosOsPagamento, ITodosOsContratos todosOsContratos, Comum.VencimentosEmDiaUtils.IServicoVencimentoDiaUtil servicoVencimentoDiaUtil)
        {
            _todosOsPagamento = todosOsPagamento;
            _todosOsContratos = todosOsContratos;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;
            
            RuleFor(c => c.CodigoBarras).NotEmpty().WithMessage("O código de barras não foi informado.");
            RuleFor(c => c.LinhaDigitavel).NotEmpty().WithMessage("A linha digitável não foi informada.");
            // NotEqual(DateTime.MinValue) catches a due date left at its default value.
            RuleFor(c => c.Vencimento).NotNull().WithMessage("A data de vencimento do boleto não foi informada.").NotEqual(DateTime.MinValue).WithMessage("A data de vencimento do boleto não foi informada.");
            // The helper-based rules each run their own contract lookup when the payment has no
            // Contrato set, so one validation can load the contract several times.
            RuleFor(c => ValidouADataDoPagamento(c)).NotEmpty().WithMessage("Não é possível pagar o boleto vencido.");
            RuleFor(c => ValidouADataDePagamento(_todosOsContratos, c)).NotEmpty().WithMessage("A data de Pagamento não pode ser menor que a data atual.");
            RuleFor(c => CodigoDeBarrasNaoEhValidoParaNovoBoleto(c)).NotEmpty().WithMessage("Existe previsão de pagamento gerada para esse codigo de barras.");
            RuleFor(c => c.DataDePagamento).NotEmpty().WithMessage("Data de Pagamento é obrigatório.");
            RuleFor(c => c.ValorDoBoleto).NotNull().WithMessage("O valor do boleto não foi informado.").GreaterThan(0).WithMessage("O valor do boleto não pode ser menor ou igual a zero.");
            // The bank code is required only for BoletoBancario. The FGTS revenue code and
            // identifier below are required only for TributoFgtsGfip.
            RuleFor(c => c.CodigoDoBanco).NotEmpty().When(c => c.TiposDeMeioDePagamentoBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario).WithMessage("O Banco não deve ser em branco ou nulo.");
            RuleFor(c => c.TiposDeMeioDePagamentoBoleto).NotEqual(TiposDeMeioDePagamentoBoleto.NaoDefinido).WithMessage("O Tipo do Boleto deve ser informado.");
            RuleFor(c => c.FormaDePagamentoBanco).Must(EhValidaFormaDePagamentoBanco).WithMessage("A forma de pagamento no Banco não pode ser vazia.");
            RuleFor(c => c.CodigoDaReceita).NotEmpty().When(c => c.FormaDePagamentoBanco == TiposDeFormaDePagamentoBancoEnum.TributoFgtsGfip).WithMessage("O código da receita não deve ser em branco ou nulo");
            RuleFor(c => c.IdentificadorFgts).NotEmpty().When(c => c.FormaDePagamentoBanco == TiposDeFormaDePagamentoBancoEnum.TributoFgtsGfip).WithMessage("O Identificador do fgts não deve ser em branco ou nulo");
            RuleFor(c => CodigoDeBarrasEstaVencido(c, _todosOsContratos)).NotEmpty().WithMessage("A data de Vencimento não pode ser menor que a data atual.");
        }

        /// <summary>
        /// Rejects only the zero enum value. Any nonzero value passes, even one that is not a
        /// defined member.
        /// </summary>
        private bool EhValidaFormaDePagamentoBanco(TiposDeFormaDePagamentoBancoEnum formaDePagamentoBanco)
        {
            return formaDePagamentoBanco != 0;
        }

        /// <summary>
        /// Fails when no contract is found. Otherwise it passes if the contract allows retroactive
        /// payment, or if the payment date is today or later. For example, a payment dated
        /// yesterday passes only with PermitirPagamentoRetroativo.
        /// </summary>
        private bool ValidouADataDePagamento(ITodosOsContratos todosOsContratos, MeioDePagamentoBoleto meioDePagamentoBoleto)
        {
            var contrato = meioDePagamentoBoleto.Contrato ?? todosOsContratos.ObterPor(meioDePagamentoBoleto.CodigoDoContrato);
            
            if (contrato == null)
                return false;
            
            if (contrato.PermitirPagamentoRetroativo)
                return true;
            
            return meioDePagamentoBoleto.DataDePagamento >= DateTime.Today;
        }
        
        private bool CodigoDeBarrasNaoEhValidoParaNovoBoleto(MeioDePagamentoBoleto meioDePagamentoBoleto)
        {            
            // The fallback to a new contract lets the flag reads below run without null checks.
            // With that default contract, the exemptions depend on the flags' default values.
            var contrato = meioDePagamentoBoleto.Contrato ?? _todosOsContratos.ObterPor(meioDePagamentoBoleto.CodigoDoContrato) ?? new ContratoBancarioDePagamento();
            var segmentosNaoPossuemVencimento = new List<TipoSegmentoDeBoletoEnum>() { TipoSegmentoDeBoletoEnum.OrgaosGovernamentais, TipoSegmentoDeBoletoEnum.CarnesEAssemelhados }; 
            
            // Government-agency and carnet segments skip the duplicate bar code check when the
            // contract sets NaoBloquearCodigoBarrasSegmentoGoverno.
            if (segmentosNaoPossuemVencimento.Contains(meioDePagamentoBoleto.SegmentoDoBoleto) && contrato.NaoBloquearCodigoBarrasSegmentoGoverno)
                return true;
            
            if (meioDePagamentoBoleto.SegmentoDoBoleto == TipoSegmentoDeBoletoEnum.NaoDefinido)
            {
                // An undefined segment on a boleto with no value also skips the duplicate check,
                // if the contract allows it.
                if (contrato.NaoBloquearCodigoBarrasSemValor && meioDePagamentoBoleto.BoletoSemValor)
                    return true;
            }

            // Otherwise the rule passes only if no payment already exists for this bar code.
            return !_todosOsPagamento.ExisteParaOCodigoDeBarras(meioDePagamentoBoleto.CodigoBarras);
        }

        /// <summary>
        /// A payment after the due date passes if the contract allows overdue slips, or if it is
        /// not later than the next business due date from the day service.
        /// </summary>
        private bool ValidouADataDoPagamento(MeioDePagamentoBoleto meioDePagamentoBoleto)
        {
            // A payment on or before the due date passes without any contract lookup.
            if (meioDePagamentoBoleto.DataDePagamento <= meioDePagamentoBoleto.Vencimento)
                return true;
            
            var contrato = meioDePagamentoBoleto.Contrato ?? _todosOsContratos.ObterPor(meioDePagamentoBoleto.CodigoDoContrato);
            
            if (contrato != null && contrato.NaoBloquearBoletoVencido)
                return true;
            
            // For example, with a due date on a Saturday, a Monday payment passes if the service
            // returns that Monday.
            var proximoVencimentoDiaUtil = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(meioDePagamentoBoleto.Vencimento);
            
            return meioDePagamentoBoleto.DataDePagamento <= proximoVencimentoDiaUtil;
        }

        private bool CodigoDeBarrasEstaVencido(MeioDePagamentoBoleto meioDePagamentoBoleto, ITodosOsContratos todosOsContratos)
        {       
            var contrato = meioDePagamentoBoleto.Contrato ?? todosOsContratos.ObterPor(meioDePagamentoBoleto.CodigoDoContrato);
            // The business-day test applies to the due date itself, not to the payment date.
            var ehDiaUtil = _servicoVencimentoDiaUtil.EhDiaUtil(meioDePagamentoBoleto.Vencimento);

            // Fails only when all three conditions hold: there is no contract or it does not set
            // NaoBloquearBoletoVencido, the due date is before today, and the due date is a
            // business day. For example, a due date of yesterday on a business day with no
            // contract fails. A due date of yesterday on a non-business day passes this rule.
            if ((contrato == null || contrato.NaoBloquearBoletoVencido == false) && meioDePagamentoBoleto.Vencimento < DateTime.Today  && ehDiaUtil)
                return false;
            
            return true;
        }
    }
}

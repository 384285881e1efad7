/*
 * Validates a renegotiation before it is saved. The checks are a partner, installments and
 * proposals, a proposal total that matches the renegotiated total, and, when required, a single
 * control account. The general configuration is read once in the constructor. The payment-method
 * rule therefore depends on the configuration as it was when this instance was created.
 */
using FluentValidation; 
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using System.Linq; 

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public class ValidadorDeRenegociacao : AbstractValidator<Renegociacao>
    {
        private readonly ITodasAsRenegociacaoParametro _todasAsRenegociacaoParametro;
        private readonly CobrancaBancaria.ConfiguracoesGeral.ConfiguracaoGeral _pramentroGerais;
        public ValidadorDeRenegociacao(ITodasAsRenegociacaoParametro todasAsRenegociacaoParametro, ITodasConfiguracoesGerais todasConfiguracoesGerais)
        {
            _todasAsRenegociacaoParametro = todasAsRenegociacaoParametro;

            _pramentroGerais = todasConfiguracoesGerais.Obter();
            // The payment-method rule applies only when the alternative accounting process is
            // enabled in the general configuration.
            When
             (
                 c => _pramentroGerais.ProcessoAlternativoContabilizacaoRenegociacao, () =>
                 {
                     RuleFor(c => c)
                         .Must(ValidarPropostasFormaDePagamento)
                         .WithMessage("Forma de pagamento nas parcelas não informada!");
                 }
             );
            RuleFor(c => c.CodigoParceiro)
                .NotEmpty()
                .WithMessage("Parceiro não informado");

            RuleFor(c => c.ParcelaRenegociadas)
                .NotEmpty()
                .WithMessage("Parcelas não informadas!");

            RuleFor(c => c.Propostas)
                .NotEmpty()
                .WithMessage("Propostas não informadas!");

            RuleFor(c => c)
                .Must(ValidarValoresPropostasDivergenteValorTotal)
                .WithMessage("O valor total das parcelas para a proposta divergente do valor total da renegociação");

            RuleFor(c => c)
                .Must(ValidarContaControle)
                .WithMessage("Não é possível renegociar parcelas com contas controles diferentes.");
        }

        private bool ValidarPropostasFormaDePagamento(Renegociacao renegociacao)
        { 
            // Fails if any proposal has a null or empty payment method code.
            return !renegociacao.Propostas.Exists(p => string.IsNullOrEmpty(p.CodigoFormaDePgto));
        }
        private bool ValidarValoresPropostasDivergenteValorTotal(Renegociacao renegociacao)
        {
            // Both sides are rounded to two places, half away from zero. For example, proposals of
            // 33.335, 33.33 and 33.33 sum to 99.995, which rounds to 100.00 and matches a total of
            // 100.
            return decimal.Round(renegociacao.Propostas.Sum(c => c.ValorParcela), 2, System.MidpointRounding.AwayFromZero) == decimal.Round(renegociacao.ValorTotalRenegociado, 2, System.MidpointRounding.AwayFromZero);
        }

        private bool ValidarContaControle(Renegociacao renegociacao)
        {
            // A missing parameter does not match the false test below, so the single-account check
            // still runs in that case.
            var parametro = _todasAsRenegociacaoParametro.ObterPor(renegociacao.EmpresaId);

            if (parametro?.UsarContaControleDocumentoOrigem == false)
                return true;

            var listaDeParcelas = renegociacao.ParcelaRenegociadas.GroupBy(p => p.ContaControle);

            // Installments are grouped by control account. Zero or one group passes, so an empty
            // list passes this rule.
            return listaDeParcelas.Count() <= 1;
        }
    }
}

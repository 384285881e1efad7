/*
 * Declares enumeration wrappers for payment order status and type, and a FluentValidation
 * validator for OrdemDePagamento. Both rules belong to the PROCESSAR rule set, so they run only
 * when a caller validates with that rule set name; a plain validation runs neither.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
    public class StatusDaOrdemDePagamento : BaseParaEnumerador<StatusDaOrdemDePagamentoEnum>
    {
    }

    public class TipoDaOrdemDePagamento : BaseParaEnumerador<TipoDaOrdemDePagamentoEnum>
    {
    }

    public class ValidadorDeOrdemDePagamento : AbstractValidator<OrdemDePagamento>
    {
        public const string CANCELAR = "CANCELAR";
        public const string PROCESSAR = "procesar";

        public ValidadorDeOrdemDePagamento()
        {
            RuleSet(PROCESSAR,
                () =>
                {
                    RuleFor(c => c.Status)
                        .Must(ValidaStatusPendenteDeAprovacao)
                        .WithMessage("Ordem de Pagamento Aguardando Aprovação");
                });

            RuleSet(PROCESSAR,
                () =>
                {
                    // An order that is Aberto passes both rules; any other status fails this one,
                    // and AguardandoAprovacao fails both.
                    RuleFor(c => c.Status)
                        .Equal(StatusDaOrdemDePagamentoEnum.Aberto)
                        .WithMessage("O Status da Ordem de Pagamento deve ser Aberta");
                });
        }

        private bool ValidaStatusPendenteDeAprovacao(StatusDaOrdemDePagamentoEnum status)
        {
            // Returns false only for AguardandoAprovacao, which makes the rule fail with the
            // awaiting-approval message.
            return status != StatusDaOrdemDePagamentoEnum.AguardandoAprovacao;
        }
    }
}

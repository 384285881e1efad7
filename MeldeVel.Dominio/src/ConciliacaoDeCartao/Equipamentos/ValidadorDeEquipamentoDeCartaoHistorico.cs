/*
 * FluentValidation validator for history entries, holding two named rule sets: Retirar uses
 * "Incluir" and Devolver uses "Atualizar". Every rule sits inside a rule set, so validating
 * without naming one checks nothing. Incluir requires the equipment code, partner, project and
 * start date. It also needs the repository to find no entry covering the start date, and the
 * status to be Disponivel. Atualizar requires the status Indisponivel and rejects an end date
 * earlier than the start.
 */
using System;
using FluentValidation;

#nullable enable

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos
{
    public class ValidadorDeEquipamentoDeCartaoHistorico : AbstractValidator<EquipamentoDeCartaoHistorico>
    {
        private readonly ITodosOsEquipementoDeCartaoHistorico _todosOsEquipementoDeCartaoHistorico;

        public ValidadorDeEquipamentoDeCartaoHistorico(ITodosOsEquipementoDeCartaoHistorico todosOsEquipementoDeCartaoHistorico)
        {
            _todosOsEquipementoDeCartaoHistorico = todosOsEquipementoDeCartaoHistorico;

            RuleSet("Incluir", () =>
            {
                RuleFor(x => x.EquipamentoCodigo)
                    .NotEmpty()
                    .WithMessage("Número de Séria do Equipamento não informado!");

                RuleFor(x => x.ParceiroCodigo)
                    .NotEmpty()
                    .WithMessage("O Parceiro de négocio não informado!");

                RuleFor(x => x.Projeto)
                    .NotEmpty()
                    .WithMessage("O projeto não foi informado!");

                RuleFor(x => x.DataInicio)
                    .NotEmpty().WithMessage("A Data de Retirada não foi informada!")
                    .Must(EhDataDeRetiradaValida).WithMessage("Data de Retirada está dentro de outro período de histórico");

                RuleFor(x => x.StatusEquipamentoEnum)
                    .Must(EhStatusValidoParaRetirada).WithMessage("Status do equipamento não permitido para Retirada");
            });

            RuleSet("Atualizar", () =>
            {
                // The When clause covers Empty, and the last WithMessage replaces the first
                // message. Take start on the 10th and end on the 5th: the condition holds and
                // Empty fails, giving the devolução message. A null end makes the lifted
                // comparison false, so the rule is skipped.
                RuleFor(x => x.DataTermino)
                    .Empty().WithMessage("A Data de Retirada não foi informada!")
                    .When(x => x.DataTermino < x.DataInicio)
                    .WithMessage("Data de devolução menor que da data de retirada não permitida!");

                RuleFor(x => x.StatusEquipamentoEnum)
                    .Must(EhStatusValidoParaDevolucao).WithMessage("Status do equipamento não permitido para Devolução");
            });
        }

        /// <summary>
        /// Passes the start date as both bounds, and any entry returned counts as an overlap.
        /// Whether boundary days match depends on the repository's range check.
        /// </summary>
        private bool EhDataDeRetiradaValida(EquipamentoDeCartaoHistorico historico, DateTime dataDeRetirada)
        {
            var historicoDaDataInformada = 
                _todosOsEquipementoDeCartaoHistorico
                .ObterPor(historico.EquipamentoCodigo, dataDeRetirada, dataDeRetirada);

            return historicoDaDataInformada == null;
        }

        /// <summary>
        /// Retirada is allowed only from Disponivel, and Devolução, below, only from Indisponivel.
        /// </summary>
        private bool EhStatusValidoParaRetirada(EquipamentoDeCartaoHistorico arg1, StatusEquipamentoDeCartaoEnum statusEquipamento)
        {
            return statusEquipamento == StatusEquipamentoDeCartaoEnum.Disponivel;
        }

        private bool EhStatusValidoParaDevolucao(
            EquipamentoDeCartaoHistorico arg1, 
            StatusEquipamentoDeCartaoEnum statusEquipamento
        )
        {
            return statusEquipamento == StatusEquipamentoDeCartaoEnum.Indisponivel;
        }
    }
}

/*
 * FluentValidation rules for a bank return occurrence; every rule runs, and each failure adds its
 * own message.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class ValidadorDeOcorrenciasDeRetorno : AbstractValidator<OcorrenciaDeRetorno>
    {
        public ValidadorDeOcorrenciasDeRetorno()
        {
            // NotEmpty fails on null, on empty or whitespace strings and on a type's default
            // value.
            RuleFor(c => c.CodigoDoBanco).NotEmpty().WithMessage("Código do Banco não pode ser vazio");
            RuleFor(c => c.Codigo).NotEmpty().WithMessage("Código da Ocorrência não pode ser vazio");
            // Unlike the other rules, this fails only on null, letting an empty or default value
            // pass.
            RuleFor(c => c.CodigoDoStatus).NotNull().WithMessage("Código do Status não pode ser nulo");
            RuleFor(c => c.Descricao).NotEmpty().WithMessage("Descrição da ocorrência não pode ser vazio");
            RuleFor(c => c.Situacao).NotEmpty().WithMessage("Situação da ocorrência não pode ser vazio");
            RuleFor(c => c.Layout).NotEmpty().WithMessage("Layout da ocorrência não pode ser vazio");
        }
    }
}

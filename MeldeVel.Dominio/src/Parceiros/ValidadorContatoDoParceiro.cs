/*
 * Validates a partner contact before it is saved: four required fields must be non-empty, and no
 * contact with the same name may already exist for the partner.
 */
using FluentValidation;

namespace MeldeVel.Dominio.Parceiros
{
    public class ValidadorContatoDoParceiro : AbstractValidator<ParceiroContato>
    {
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;

        public ValidadorContatoDoParceiro(ITodosOsParceiroContato todosOsParceiroContato)
        {
            _todosOsParceiroContato = todosOsParceiroContato;

            RuleFor(c => c.ParceiroCodigo).NotEmpty().WithMessage("Código do Parceiro não pode ser em branco");
            // The Nome property is the one reported to the user as the contact ID.
            RuleFor(c => c.Nome).NotEmpty().WithMessage("ID do Contato não pode ser em branco");
            RuleFor(c => c.NomeDoContato).NotEmpty().WithMessage("Nome do Contato não pode ser em branco");
            RuleFor(c => c.CnpjCpfAutorizado).NotEmpty().WithMessage("CNPJ/CPF do Contato não pode ser em branco");
            RuleFor(c => c).Must(ValidaBeneficiarioJaCadastrado).WithMessage("Beneficiário já cadastrado!");
        }

        /// <summary>
        /// Queries the repository by contact name and partner code; any existing match makes the
        /// rule fail.
        /// </summary>
        private bool ValidaBeneficiarioJaCadastrado(ParceiroContato parceiroContato)
        {
            var contato = _todosOsParceiroContato.ObterPor(parceiroContato.Nome, parceiroContato.ParceiroCodigo);
            return contato == null;
        }
    }
}

/*
 * Validates a standalone boleto with FluentValidation. The constructor registers a required-field
 * rule with its own message for the contract, due date, installment amount, installment number and
 * partner. The contract service is kept for a helper that checks which companies a contract
 * covers.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    public class ValidadorBoletoAvulso : AbstractValidator<BoletoAvulso>
    {
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        public ValidadorBoletoAvulso(IServicoDeContratoBancario servicoDeContratoBancario)
        {
            _servicoDeContratoBancario = servicoDeContratoBancario;

            // NotEmpty rejects a default value, so a contract id of 0, a zero amount or
            // DateTime.MinValue fails the same way as an empty partner code.
            RuleFor(c => c.ContratoId).NotEmpty().WithMessage("Contrato é Obrigatório!");
            RuleFor(c => c.DataVencimento).NotEmpty().WithMessage("Data de Vencimento é Obrigatória!");
            RuleFor(c => c.ValorDaParcela).NotEmpty().WithMessage("Valor da parcela é Obrigatório!");
            RuleFor(c => c.ParcelaId).NotEmpty().WithMessage("Número da Parcela é Obrigatória!");
            RuleFor(c => c.ParceiroCodigo).NotEmpty().WithMessage("Parceiro Obrigatória!");
        }

        /// <summary>
        /// Loads the contract and accepts the boleto when its company is the contract's own company
        /// or matches an EmpresaCodigo in the contract's Empresas. For example, EmpresaId 3 against
        /// a contract with EmpresaId 5 passes only if one of those entries has code 3.
        /// </summary>
        private bool ValidaEmpresaDoContrato(BoletoAvulso boletoAvulso)
        {
            ContratoBancario contratoBancario = _servicoDeContratoBancario.ObterPor(boletoAvulso.ContratoId, true, false);

            return contratoBancario.EmpresaId == boletoAvulso.EmpresaId ||
                contratoBancario.Empresas.Exists(c => c.EmpresaCodigo == boletoAvulso.EmpresaId);
        }
    }

}

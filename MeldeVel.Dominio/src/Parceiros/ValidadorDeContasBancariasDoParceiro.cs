/*
 * Validates a partner bank account, with rules that depend on the account type and PIX key type:
 * agency and account number are required except for PixCPF accounts, a key type is required only
 * for PixCPF accounts, and a key value is required whenever the key type is anything other than
 * Nenhuma.
 */
using FluentValidation;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Parceiros
{
    public class ValidadorDeContasBancariasDoParceiro : AbstractValidator<ContaBancariaDoParceiro>
    {
        public ValidadorDeContasBancariasDoParceiro()
        {
            RuleFor(c => c.CodigoDoParceiro).NotEmpty().WithMessage("Código do Parceiro não pode ser em branco");
            RuleFor(c => c.CodigoDoBanco).NotEmpty().WithMessage("Banco não pode ser em branco");
            RuleFor(c => c.NumeroDaAgencia).Must(AgenciaEhValida).WithMessage("A Agência não pode ser em branco");
            RuleFor(c => c.NumeroDaConta).Must(ContaEhValida).WithMessage("O número da conta não pode ser em branco");
            RuleFor(c => c.TipoChavePix).Must(TipoChavePixEhValida).WithMessage("O Tipo de chave PIX  não pode ser em branco");
            RuleFor(c => c.ChavePix).Must(ChavePixEhValida).WithMessage("A chave PIX  não pode ser em branco");
        }

        /// <summary>
        /// Key value is checked only when a key type is chosen, whatever the account type.
        /// </summary>
        private bool ChavePixEhValida(ContaBancariaDoParceiro contaBancaria, string chavePix)
        {
            if (contaBancaria.TipoChavePix == TipoChavePixEnum.Nenhuma)
                return true;

            return !string.IsNullOrEmpty(chavePix);
        }

        /// <summary>
        /// Only PixCPF accounts must pick a key type; other account types may leave it as Nenhuma.
        /// </summary>
        private bool TipoChavePixEhValida(ContaBancariaDoParceiro contaBancaria, TipoChavePixEnum tipoChave)
        {
            if (contaBancaria.TipoConta != TipoContaBancariaEnum.PixCPF)
                return true;

            return tipoChave != TipoChavePixEnum.Nenhuma;
        }

        /// <summary>
        /// PixCPF accounts may omit the account number; every other type needs a non-empty one.
        /// </summary>
        private bool ContaEhValida(ContaBancariaDoParceiro contaBancaria, string conta)
        {
            if (contaBancaria.TipoConta == TipoContaBancariaEnum.PixCPF)
                return true;
            return !string.IsNullOrEmpty(conta);
        }

        private bool AgenciaEhValida(ContaBancariaDoParceiro contaBancaria, string agencia)
        {
            if (contaBancaria.TipoConta == TipoContaBancariaEnum.PixCPF)
                return true;
            return !string.IsNullOrEmpty(agencia);
        }
    }
}

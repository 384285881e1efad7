/*
 * Sets the rules a renegotiation settings record must meet before it is saved.
 */
using FluentValidation;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros
{

    public class ValidadorDeRenegociacaoParametro : AbstractValidator<RenegociacaoParametro>
    {
        /// <summary>
        /// Each listed field must be non-empty, meaning not null, not empty and not its type's
        /// default value. Each failing rule adds its own message, so several messages can come back
        /// together.
        /// </summary>
        public ValidadorDeRenegociacaoParametro()
        {
            RuleFor(c => c.EmpresaId).NotEmpty().WithMessage("Empresa não informada");
            RuleFor(c => c.ContaRenegociacao).NotEmpty().WithMessage("Conta renegociação não informada");
            RuleFor(c => c.ContaMultaRenegociacao).NotEmpty().WithMessage("Conta multa renegociação não informada");
            RuleFor(c => c.ContaJurosRenegociacao).NotEmpty().WithMessage("Conta juros renegociação não informada");
            RuleFor(c => c.ContaTaxaRenegociacao).NotEmpty().WithMessage("Conta taxa renegociação não informada");
            RuleFor(c => c.SequenciaGerencial).NotEmpty().WithMessage("Sequência gerencial não informada");
            RuleFor(c => c.CodigoImposto).NotEmpty().WithMessage("Imposto não informado");
            RuleFor(c => c.UtilizacaoCodigo).NotEmpty().WithMessage("Utilização não informada");
            RuleFor(c => c).Must(ValidarContaRenegicacaoDuplicada).WithMessage("Não permitido conta duplicada para a conta da renegociação");
        }

        /// <summary>
        /// Only the main renegotiation account must differ from the fee, interest and fine
        /// accounts. Those three may equal one another; for example, interest and fine can both be
        /// 301 while the main account is 100.
        /// </summary>
        private bool ValidarContaRenegicacaoDuplicada(RenegociacaoParametro renegociacaoParametro)
        {
            return renegociacaoParametro.ContaRenegociacao != renegociacaoParametro.ContaTaxaRenegociacao &&
                   renegociacaoParametro.ContaRenegociacao != renegociacaoParametro.ContaJurosRenegociacao &&
                   renegociacaoParametro.ContaRenegociacao != renegociacaoParametro.ContaMultaRenegociacao;
        }
    }
}

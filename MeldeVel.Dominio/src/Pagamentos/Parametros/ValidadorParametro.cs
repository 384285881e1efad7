/*
 * FluentValidation rules for a Parametro, split into two named rule sets that run only when a
 * caller asks for them. "SALVAR" blocks changing the SAP boleto flag while work is open, and
 * "Validar envio de Email" requires the SMTP settings and at least one supplier receipt flag. The
 * stored Parametro is read once in the constructor and serves as the baseline for spotting a
 * change.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Sbo.BoletosSap;

namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public class ValidadorParametro : AbstractValidator<Parametro>
    {
        private readonly ITodosOsBoletoReceberDoSap _todosOsBoletoReceberDoSap;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly Parametro _parametroBanco;

        public object ValidarParamentroSeJaFoiMarcadoNaoUtilizarFuncionalidadeBoletosSap { get; private set; }

        public ValidadorParametro(ITodosOsBoletoReceberDoSap todosOsBoletoReceberDoSap, ITodosOsParametros todosOsParametros, ITodosOsPagamento todosOsPagamento)
        {

            _todosOsBoletoReceberDoSap = todosOsBoletoReceberDoSap;
            _todosOsPagamento = todosOsPagamento;
            // Snapshot taken at construction time. If nothing is stored, the ?? false in both
            // checks treats the stored flag as off.
            _parametroBanco = todosOsParametros.Obter();

            RuleSet("SALVAR", () =>
            {
                RuleFor(c => c).Must(ValidarBoletosEmAbertoNoSap).WithMessage("Não é possível habilitar o parâmetro [Não utilizar funcionalidade de boletos do SAP], pois há boletos de pagamento em aberto no SAP.");
                RuleFor(c => c).Must(ValidarPagamentoEmAberto).WithMessage("Não é possível desabilitar o parâmetro [Não utilizar funcionalidade de boletos do SAP], pois há  pagamentos em aberto.");
            });

            RuleSet("Validar envio de Email", () =>
            {
                RuleFor(c => c.ServidorSmtp).NotEmpty().WithMessage("Servidor SMTP não Informado na configuração");
                RuleFor(c => c.EmailUsuario).NotEmpty().WithMessage("Email usuário não Informado na configuração");
                RuleFor(c => c.EmailSenha).NotEmpty().WithMessage("Senha do Email não Informado na configuração");
                RuleFor(c => c.EnderecoEmail).NotEmpty().WithMessage("Email não Informado na configuração");
                RuleFor(c => c.PortaSmtp).NotEmpty().WithMessage("Porta SMTP não Informado na configuração");
                // Fails unless at least one of the two supplier receipt flags is set.
                RuleFor(c => c).Must(ValidarParamentroEnvairEmailForncedor).WithMessage("paramentro Enviar email para fornecedor não configurado");
            });


        }

        bool ValidarParamentroEnvairEmailForncedor(Parametro parametro)
        {
            return parametro.EnviarComprovanteContatosFornecedor || parametro.EnviarConprovanteFornecedor;
        }

        /// <summary>
        /// Passes when the incoming flag is on or unchanged, so only a change from true to false
        /// queries for open payments. For example, with stored true and incoming false, both early
        /// returns are skipped and the result is the negation of ExistePagamentoEmAberto.
        /// </summary>
        private bool ValidarPagamentoEmAberto(Parametro parametro)
        {
            if (parametro.NaoUtilizarFuncionalidadeBoletosSap)
                return true;
            else if (parametro.NaoUtilizarFuncionalidadeBoletosSap == (_parametroBanco?.NaoUtilizarFuncionalidadeBoletosSap ?? false))
                return true;

            return !_todosOsPagamento.ExistePagamentoEmAberto();
        }

        /// <summary>
        /// Mirror of the previous check: only a change from false to true asks SAP whether boletos
        /// are open. A missing stored Parametro counts as false, so enabling the flag then also
        /// runs that query.
        /// </summary>
        private bool ValidarBoletosEmAbertoNoSap(Parametro parametro)
        {
            if (!parametro.NaoUtilizarFuncionalidadeBoletosSap)
                return true;
            else if (parametro.NaoUtilizarFuncionalidadeBoletosSap == (_parametroBanco?.NaoUtilizarFuncionalidadeBoletosSap ?? false)) 
                return true;

            return !_todosOsBoletoReceberDoSap.ExisteBoletosEmAberto();
        }

    }
}

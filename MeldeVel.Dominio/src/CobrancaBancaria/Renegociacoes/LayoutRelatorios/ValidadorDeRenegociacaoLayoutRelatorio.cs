/*
 * Validates renegotiation report layouts with FluentValidation in two named rule sets. SALVAR
 * requires Descricao and Relatorio, while Remover refuses deletion while renegotiation parameters
 * reference the layout. The injected ITodasAsRenegociacaoParametro is used only by the Remover
 * check.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using System.Linq;


namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios
{
    public class ValidadorDeRenegociacaoLayoutRelatorio : AbstractValidator<RenegociacaoLayoutRelatorio>
    {
        private readonly ITodasAsRenegociacaoParametro _todasAsRenegociacaoParametro;
        public ValidadorDeRenegociacaoLayoutRelatorio(ITodasAsRenegociacaoParametro todasAsRenegociacaoParametro)
        {
            _todasAsRenegociacaoParametro = todasAsRenegociacaoParametro;

            // Rules are grouped by name, so callers must select "SALVAR" or "Remover" explicitly
            // for these rules to run.
            RuleSet("SALVAR", delegate ()
            {
                RuleFor(c => c.Descricao).NotEmpty().WithMessage("Descrição não Informada.");
                RuleFor(c => c.Relatorio).NotEmpty().WithMessage("Relatório não informado.");

            });

            RuleSet("Remover", delegate ()
            {
                RuleFor(x => x.Codigo).Must(ValidaSeNaoExisteParametroViculados);
            });


        }

        /// <summary>
        /// Skips the lookup and passes when Codigo is zero or negative. Otherwise it fetches linked
        /// parameters and passes only if none exist. With linked parameters 3 and 7, it fails with
        /// "...vinculado ao(s) Parametro(s) de Renegociação [3,7]".
        /// </summary>
        private bool ValidaSeNaoExisteParametroViculados(RenegociacaoLayoutRelatorio layoutReletorio, int codigo, FluentValidation.Validators.PropertyValidatorContext contexto)
        {
            if (layoutReletorio.Codigo <= 0)
                return true;

            var existeParamentroVinculados = _todasAsRenegociacaoParametro.ObterPorLayoutReletorioId(layoutReletorio.Codigo);

            if (!existeParamentroVinculados.Any())
                return true;

            string parametros = "Parametro(s) de Renegociação [" + string.Join(",", existeParamentroVinculados.Select(c => c.Codigo)) + "]";
            // Replaces the error message on the current validator's options before returning
            // false, so the failure names the blocking parameter codes. The codigo argument is the
            // validated Codigo value.
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new FluentValidation.Resources.StaticStringSource($"Remoção do Layout [{codigo}] não permitido pois este layout esta vinculado ao(s) {parametros}");

            return false;
        }
    }
}

/*
 * Opens a parameter screen through FormDeParametros, loading the stored financial-analysis
 * parameters or a new empty set when the service returns null, and saving through the same
 * service.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.AnalisesFinanceiras.Parametros
{
    /// <summary>
    /// The financial-analysis parameters opened by the menu: the stored ParametroAnaliseFinanceira on a settings screen.
    /// </summary>
    public class FormParametroAnaliseFinanceira : FormDeParametros
    {
        /// <summary>
        /// The parameter is fetched once here and passed on, so the object shown on screen and the
        /// one saved are the same instance.
        /// </summary>
        public FormParametroAnaliseFinanceira(IServicoParametroAnaliseFinanceira servicoParametroAnaliseFinanceira)
            : this(servicoParametroAnaliseFinanceira, servicoParametroAnaliseFinanceira.Obter() ?? new ParametroAnaliseFinanceira())
        {
        }

        /// <summary>
        /// The save lambda captures parametro, so Salvar receives that object in whatever state it
        /// holds when the callback runs.
        /// </summary>
        private FormParametroAnaliseFinanceira(IServicoParametroAnaliseFinanceira servico, ParametroAnaliseFinanceira parametro)
            : base("Parâmetros das Análises Financeiras", parametro, () => servico.Salvar(parametro))
        {
        }
    }
}

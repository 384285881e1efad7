/*
 * Adds one static log4net logger shared by every instance of this partial user control.
 */
namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class DadosDoBoletoUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        /// <summary>
        /// The logger is named by the bare class name, without its namespace.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(DadosDoBoletoUserControl).Name);
    }
}


namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class DadosDoContaCorrentUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        /// <summary>
        /// The logger is looked up by a fixed string rather than by type, so renaming or moving
        /// this class leaves the logger name, and any log4net configuration keyed on it, unchanged.
        /// </summary>
    }
}

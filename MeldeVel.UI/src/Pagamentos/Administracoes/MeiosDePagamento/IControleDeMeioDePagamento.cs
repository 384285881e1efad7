using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento
{
    /// <summary>
    /// A payment-method editor that the administration form opens in a tab: the form hands it the payment and its
    /// method, then starts it and, for an existing payment, fills it.
    /// </summary>
    public interface IControleDeMeioDePagamento
    {
        UserControl UserControl { get; set; }
        AdministracaoPagamentoForm AdministracaoPagamentoForm { get; set; }
        Boleto Pagamento { get; set; }
        IMeioDePagamento MeioDePagamento { get; set; }
        void IniciarComportamentoDaTela();
        void PreencherTela();
        void PreencherPropriedades();
        void FocarNoPrimeiroControle();
    }
}

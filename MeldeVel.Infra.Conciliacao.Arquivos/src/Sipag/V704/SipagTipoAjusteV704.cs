/*
 * Single-letter adjustment direction codes, kept as constant strings for comparison.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    public class SipagTipoAjusteV704
    {
        public const string AjusteCredito = "C";

        public const string AjusteDebito = "D";
    }
}

/*
 * Two-character text codes for Pix transaction kinds in the Ralnodex V15 layout.
 */
namespace valvoDex.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    public class TipoDeTransacaoPixRalnodexV15
    {
        public const string Transacao_Pix = "01";
        public const string AjusteCredito = "02";
        public const string AjusteDebito = "03";
    }
}

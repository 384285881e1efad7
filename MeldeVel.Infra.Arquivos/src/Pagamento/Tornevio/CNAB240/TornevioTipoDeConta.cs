/*
 * Holds account type codes; SemConta and ContaCorrente share "0", so the value alone cannot tell
 * them apart.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public class TornevioTipoDeConta
    {
        public const string SemConta = "0";
        public const string ContaCorrente = "0";
        public const string Contapoupanca = "PP";
    }
}

/*
 * One-character string codes for account type, where "0" means no account.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class CaixaTipoDeConta
    {
        public const string SemConta = "0";
        public const string ContaCorrente = "1";
        public const string Contapoupanca = "2";
    }
}

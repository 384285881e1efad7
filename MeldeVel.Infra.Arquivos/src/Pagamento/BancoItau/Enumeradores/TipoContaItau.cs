/*
 * Account-type codes kept as string constants, mostly two digits, with ContaPagamento using two
 * letters instead.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.Enumeradores
{
    public class TipoContaItau
    {
        public const string ContaCorrente = "01";
        public const string ContaPagamento = "PG";
        public const string ContaPoupanca = "03";
        public const string ChaveDeEnderecamento = "04";
    }
}

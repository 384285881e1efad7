/*
 * Two-letter account type codes, held as string constants for use as field values.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2
{
    public class TipoContaBs2
    {
        public const string ContaCorrente = "CC"; 
        public const string ContaPagamento = "PG"; 
        public const string ContaPoupanca = "PP";
    }
}

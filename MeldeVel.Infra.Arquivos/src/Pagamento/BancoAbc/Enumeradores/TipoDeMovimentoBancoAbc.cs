/*
 * Movement codes as integers; the leading zeros in the literals don't change their values.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    public class TipoDeMovimentoBancoAbc
    {
        public const int INCLUSAO = 00;
        public const int ALTERACAO = 05;
        public const int EXCLUSAO = 09;
    }
}

/*
 * Integer codes for inclusion, alteration and exclusion movements; each fits in one digit.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil
{
    public class TipoDeMovimentoBancoMercantil
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}

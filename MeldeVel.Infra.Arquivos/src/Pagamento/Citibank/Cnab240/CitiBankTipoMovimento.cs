/*
 * Movement type codes for Citibank CNAB 240 records, held as integers: inclusion, alteration and
 * exclusion.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240
{
    public class CitiBankTipoMovimento
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}

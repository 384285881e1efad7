/*
 * Holds the movement-type codes INCLUSAO, ALTERACAO, LIQUIDACAO and EXCLUSAO as integer constants
 * rather than an enum.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    public class TipoDeMovimentoBancoBrb
    {
        public const int INCLUSAO = 0;

        public const int ALTERACAO = 5;

        public const int LIQUIDACAO = 7;

        public const int EXCLUSAO = 9;
    }
}

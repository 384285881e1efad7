/*
 * Integer constants for a clearing-house code, one for each account or transfer kind.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class CaixaCodigoCamaraCompensacao
    {
        public const int ContaCorrrente = 0;
        public const int FinalidadeTed = 18;
        public const int FinalidadeDoc = 700;
    }
}

/*
 * Holds int codes; C# does not read leading zeros as octal, so 000018 is 18.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public class TornevioCodigoCamaraCompensacao
    {
        public const int ContaCorrrente = 000;
        public const int FinalidadeTed = 000018;
        public const int FinalidadeDoc = 000700;
    }
}

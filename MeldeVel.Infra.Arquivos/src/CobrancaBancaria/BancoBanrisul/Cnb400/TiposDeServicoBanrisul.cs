/*
 * Single-letter markers for test and production, kept as string constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400
{
    public class TiposDeServicoBanrisul
    {
        public const string TESTE = "X";
        public const string PRODUCAO = "P";
    }
}

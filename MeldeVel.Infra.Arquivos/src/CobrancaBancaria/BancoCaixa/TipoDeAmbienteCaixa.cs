/*
 * String codes for the Caixa environment: "P" for production and "T" for testing.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa
{
    public class TipoDeAmbienteCaixa
    {
        public const string PRODUCAO = "P";
        public const string TESTE = "T";
    }
}

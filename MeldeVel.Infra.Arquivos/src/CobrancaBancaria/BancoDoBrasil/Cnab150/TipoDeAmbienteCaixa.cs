/*
 * Single-letter codes marking a production or a test environment.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class TipoDeAmbienteCaixa
    {
        public const string PRODUCAO = "P";
        public const string TESTE = "T";
    }
}

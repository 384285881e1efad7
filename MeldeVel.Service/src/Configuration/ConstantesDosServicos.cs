/*
 * Declares a single public string constant, BancoDeDadosDoAddOn, usable as a compile-time value.
 */
namespace MeldeVel.Service.Configuration
{
    public class ConstantesDosServicos
    {
        public const string BancoDeDadosDoAddOn = "IntegrationBank";
    }
}

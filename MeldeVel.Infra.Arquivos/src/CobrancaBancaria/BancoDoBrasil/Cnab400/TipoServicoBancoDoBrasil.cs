/*
 * Holds the service code "01" as a const, so its value is compiled into each caller that uses it.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400
{
    public class TipoServicoBancoDoBrasil
    {
        public const string TipoServico = "01";
    }
}

/*
 * Integer codes identifying the test and production environments.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau
{
    public class TipoDeAmbienteItauApi
    {
        public const int TipoAmbienteTeste = 1;
        public const int TipoAmbienteProducao = 2;
    }
}

/*
 * Holds a database name in a settable property, implementing IBancoDeDadosAddon.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public class BancoDeDadosAddon : IBancoDeDadosAddon
    {
        public string BancoDeDados { get; set; }
    }
}

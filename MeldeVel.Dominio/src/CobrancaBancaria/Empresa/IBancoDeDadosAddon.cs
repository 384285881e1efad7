/*
 * Contract exposing a settable database name as a string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public interface IBancoDeDadosAddon
    {
        string BancoDeDados { get; set; }
    }
}

/*
 * Holds the AmbienteCloud flag and returns a string for a given billing table name or migration
 * object name.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente
{
    public interface ITipoDeAmbiente
    {
        bool AmbienteCloud { get; set; }
        string ObterPrefixoDeTabelaCobranca(string nomeDaTabela);
        string ObterPrefixoDaMigrationCobranca(string objectName);
    }
}

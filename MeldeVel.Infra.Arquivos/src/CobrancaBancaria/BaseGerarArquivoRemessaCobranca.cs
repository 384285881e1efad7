/*
 * Empty abstract base for remittance-file generators; it only inherits the shared
 * FileHelpers-based file services.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public abstract class BaseGerarArquivoRemessaCobranca : Manipuladores.BaseServicosFileHelpers
    {

    }
}

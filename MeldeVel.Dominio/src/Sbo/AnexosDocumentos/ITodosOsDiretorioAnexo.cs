/*
 * Declares a parameterless getter that yields one `DiretorioAnexo` value.
 */
namespace MeldeVel.Dominio.Sbo.AnexosDocumentos
{
    public interface ITodosOsDiretorioAnexo
    {
        DiretorioAnexo Obter();
    }
}

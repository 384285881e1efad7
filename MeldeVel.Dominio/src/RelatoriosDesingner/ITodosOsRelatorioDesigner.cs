/*
 * Takes a report layout stream and its name, and returns another stream.
 */
using System.IO;

namespace MeldeVel.Dominio.RelatoriosDesingner
{
    public interface ITodosOsRelatorioDesigner
    {
        MemoryStream EditarLayoutRelatorio(MemoryStream formato, string nomeDoFormato);
    }
}

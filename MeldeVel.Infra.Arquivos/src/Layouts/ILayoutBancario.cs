/*
 * Common bank layout description: its code, its text, the bank codes and countries it covers, and
 * an integer type.
 */
using System.Collections.Generic;
namespace MeldeVel.Infra.Arquivos.Layouts
{
    public interface ILayoutBancario
    {
        string CodigoDoLayout { get; }
        string DescricaoDoLayout { get; }
        List<string> CodigosDeBanco { get; }
        List<string> Paises { get; }
        int TipoLayout { get; }        
    }
}

/*
 * Payment layout that adds maps from purpose and occurrence codes to text, from occurrences to
 * integer situations, and a flag for Pix support.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;
namespace MeldeVel.Infra.Arquivos.Pagamento
{
    public interface ILayoutDePagamento : ILayoutBancario
    {
        Dictionary<string, string> ObterFinalidades();
        Dictionary<string, string> ObterOcorrencias();
        Dictionary<string, int> ObterSituacaoDasOcorrencias();
        bool PixImplementado { get; }
    }    
}

/*
 * Statement layout that adds maps from category keys to text and to integer situations.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public interface ILayoutDeExtrato : ILayoutBancario
    {
        Dictionary<string, string> ObterCategorias();
        Dictionary<string, int> ObterSituacaoDasCategorias();
    }
    
}

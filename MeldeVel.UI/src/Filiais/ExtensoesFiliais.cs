/*
 * Fills a combo box with filiais, either fetched through ITodasAsFiliais or passed in as a list,
 * keyed by Codigo.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.Filiais
{
    public static class ExtensoesFiliais
    {
        public static void PreencherComboDeFilial(this ComboBoxSimple comboBoxFilial,ITodasAsFiliais todasAsFiliais)
        {
           var filiais =  todasAsFiliais.ObterTodas();
           PreencherComboDeFilial(comboBoxFilial,filiais);
            
        }


        public static void PreencherComboDeFilial(this ComboBoxSimple comboBoxFilial, List<Dominio.Filiais.Filial> filiais)
        {
            // Display text pads Codigo to 15 characters, e.g. "12" plus 13 spaces, then " - " and
            // NomeDaEmpresa, or NomeDaFilial when that is null.
            comboBoxFilial.PreencherComboCom(
                filiais,
                c => c.Codigo,
                e =>  $"{e.Codigo,-15} - {e.NomeDaEmpresa ?? e.NomeDaFilial}");
        }


        
    }


}

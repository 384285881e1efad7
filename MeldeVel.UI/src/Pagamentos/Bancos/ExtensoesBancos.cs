/*
 * Extension methods fill a plain combo box, or a column's combo, with banks, using each bank's
 * code as the value and a formatted code-and-name text as the label.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System.Collections.Generic;
using System.Linq.Expressions;
using System;
using MeldeVel.UI;
using MeldeVel.Service.Extencoes;

namespace MeldeVel.UI.Pagamentos.Bancos
{
    public static class ExtensoesBancos
    {
        public static void PreencherComboDeBancos(this ComboBoxSimple comboDeBanco, List<Banco> bancos) 
        {
            // The code is left-aligned and padded to 15 characters, so code 341 becomes 341 plus
            // 12 spaces, then " - " and the name.
            Func<Banco, string> formatoDescricao = e => $"{e.Codigo,-15} - {e.Nome}";
            comboDeBanco.PreencherComboCom(bancos, c => c.Codigo, formatoDescricao);
        }

        public static IColumnOrColumns<TSource> ComoboComboDeBancos<TSource>(this IColumnOrColumns<TSource> columns)
        {
            // The bank list is resolved through the columns object each time this is called.
            var bancos = columns.Resolve<ITodosOsBancos>().ObterTodos();

            columns.ComoCombo(bancos, c => c.Codigo, e => string.Format("{0} ( {1} )", e.Nome, e.Codigo));
            return columns;
        }
    }
}

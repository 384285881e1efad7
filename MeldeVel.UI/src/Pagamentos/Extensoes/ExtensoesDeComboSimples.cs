using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using MeldeVel.Service.Extencoes;
using Obberel.Framework;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    /// <summary>
    /// Fills a combo with a list's items, each kept with its code and shown by its text, and selects or reads the
    /// selected entry by its code.
    /// </summary>
    public static class ExtensoesDeComboSimples
    {
        public static void PreencherComboCom<TT>(this ComboBoxEdit combo, IEnumerable<TT> valores, Func<TT, object> obterCodigo, Func<TT, string> descricao)
        {
            combo.Properties.Items.BeginUpdate();
            combo.Properties.Items.Clear();
            foreach (var valor in valores)
                combo.Properties.Items.Add(new ItemComboBoxComFuncao<TT>(valor, obterCodigo(valor), descricao));
            combo.Properties.Items.EndUpdate();
        }

        /// <summary>Fills the combo with a dictionary's entries: the key is the code, the value the text shown.</summary>
        public static void PreencherComboCom<TKey>(this ComboBoxEdit combo, IDictionary<TKey, string> valores)
            => combo.PreencherComboCom(valores, v => v.Key, v => v.Value);

        /// <summary>
        /// Selects the entry whose code equals the given one (codes of other types are compared as text); with no
        /// such entry nothing is selected.
        /// </summary>
        public static void AtribuirElementoPorCodigo(this ComboBoxEdit combo, object codigo)
        {
            combo.EditValue = combo.Properties.Items.OfType<ItemComboBox>()
                .FirstOrDefault(i => Equals(i.Codigo, codigo) || i.Codigo?.ToString() == codigo?.ToString());
        }

        public static object ObterCodigo(this ComboBoxEdit combo)
        {
            return (combo.EditValue as ItemComboBox)?.Codigo;
        }

        /// <summary>
        /// The selected entry's code as TT, converted as ObterCodigoGenerico converts it; valorPadrao when nothing
        /// is selected.
        /// </summary>
        public static TT ObterCodigo<TT>(this ComboBoxEdit combo, TT valorPadrao = default(TT))
        {
            var codigo = combo.ObterCodigo();
            return codigo == null ? valorPadrao : codigo.To<TT>();
        }
    }
}

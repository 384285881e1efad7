/*
 * Static extension helpers for SAP Business One UI combos fill the valid values of a ComboBox,
 * ComboBoxColumn or ButtonCombo, set how entries are shown, select an entry by value and read back
 * the selected code. Each generic fill overload projects the input through a code selector and a
 * description selector into ItemComboBoxComFuncao objects, empties the combo by removing index 0
 * repeatedly, then adds one value and description pair per item. The enumerator and dictionary
 * overloads only pick those selectors and delegate. Specific resolves a form item's Specific
 * object once per form and item pair and then serves it from a static cache.
 */
using Castle.Core.Internal;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Microsoft.Extensions.DependencyInjection;
using SAPbouiCOM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Service.Extencoes;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    public static class ExtensoesDeCombo
    {
        /// <summary>
        /// Static cache keyed by the form's unique id together with the item's unique id, so each
        /// form keeps its own cached objects.
        /// </summary>
        private static readonly Dictionary<string, object> _cachedObjects= new Dictionary<string, object>();

        /// <summary>
        /// Looks the item up on the form by its unique id; Specific only calls it on a cache miss.
        /// </summary>
        private static Item Item(Form form, string uniqueId)
        {
            return form.Items.Item(uniqueId);
        }

        /// <summary>
        /// The projection runs before the values are cleared, so a selector that throws leaves the
        /// column's old values in place.
        /// </summary>
        public static ComboBoxColumn PreencherComboCom<TT>(this ComboBoxColumn comboDeBanco, List<TT> valores, Func<TT, object> obterCodigo, Func<TT, string> descricaoCombo)
        {
            var dic = valores.Select(banco => new ItemComboBoxComFuncao<TT>(banco, obterCodigo(banco), descricaoCombo))
                .ToList();

            // Removes entries by index 0 until none remain, because the valid values must be
            // emptied before the new list is added.
            while (comboDeBanco.ValidValues.Count != 0)
            {
                comboDeBanco.ValidValues.Remove(0, BoSearchKey.psk_Index);
            }

            foreach (var item in dic)
            {
                // Unlike the other overloads, a null code becomes an empty value here instead of
                // throwing on ToString.
                comboDeBanco.ValidValues.Add(item.Codigo.EmptyIfNull(), item.Descricao);
            }

            return comboDeBanco;
        }

        /// <summary>
        /// The property name from the expression is used as the column id, so x =&gt; x.Banco looks
        /// up a column whose id is "Banco".
        /// </summary>
        public static ComboBoxColumn SpecificGridComboColumn<TSource, TProperty>(this Grid grid, Expression<Func<TSource, TProperty>> fieldName)
        {
            var nomeDaPropriedade = fieldName.GetPropertyInfo().Name;
            return SpecificGridColumn<ComboBoxColumn>(grid, nomeDaPropriedade);
        }

        /// <summary>
        /// columnId goes to Columns.Item unchanged; the as-cast turns a type mismatch into null,
        /// which the check below reports.
        /// </summary>
        public static TT SpecificGridColumn<TT>(IGrid grid, object columnId)
            where TT : class
        {
            var specific = grid.Columns.Item(columnId) as TT;
            // Raised when the column exists but is not of the requested column type.
            if (specific == null) throw new Exception("columnId não é do tipo passado");

            return specific;
        }

        public static TT Specific<TT>(Form form, string uniqueId)
             where TT : class
        {
            // A form with UniqueID "F_12" and item "cbBanco" gives the key "F_12|cbBanco".
            var chave = form.UniqueID + "|" + uniqueId;
            if (!_cachedObjects.TryGetValue(chave, out object specific))
            {
                var item = Item(form, uniqueId);
                specific = item.Specific;
                // The object is cached before the type check, so a call with the wrong type still
                // caches it, and a later call with the right type is served from the cache.
                _cachedObjects.Add(chave, specific);
            }

            var specificConvertido = specific as TT;
            // Raised when the cached or fetched object is not of the requested item type.
            if (specificConvertido == null) throw new Exception("Unique Id não é do tipo passado");

            return specificConvertido;
        }

        /// <summary>
        /// Unlike the column and ButtonCombo overloads, this one clears before projecting, so a
        /// selector that throws leaves the combo empty.
        /// </summary>
        public static ComboBox PreencherComboCom<TT>(this ComboBox comboDeBanco, List<TT> valores, Func<TT, object> obterCodigo, Func<TT, string> descricaoCombo)
        {
            while (comboDeBanco.ValidValues.Count != 0)
            {
                comboDeBanco.ValidValues.Remove(0, BoSearchKey.psk_Index);
            }

            var dic = valores.Select(banco => new ItemComboBoxComFuncao<TT>(banco, obterCodigo(banco), descricaoCombo))
                .ToList();

            foreach (var item in dic)
            {
                // A null code throws here when ToString is called, before anything is added for
                // that item.
                comboDeBanco.ValidValues.Add(item.Codigo.ToString(), item.Descricao);
            }

            return comboDeBanco;
        }

        /// <summary>
        /// Calls the generic ButtonCombo overload with TT as BaseParaEnumerador&lt;T&gt;, passing a
        /// new list built by ToList.
        /// </summary>
        public static ButtonCombo PreencherComboCom<T>(this ButtonCombo comboDeBanco, List<BaseParaEnumerador<T>> valores)
			where T : BaseParaEnumerador<T>
		{
			// The enumerator ID is converted to int so the combo stores the numeric code as text.
			comboDeBanco.PreencherComboCom(valores.ToList(), c => c.ID.To<int>(), d => d.Description);

			return comboDeBanco;
        }

        /// <summary>
        /// Each key becomes the stored value and each dictionary value becomes the description, in
        /// the dictionary's enumeration order.
        /// </summary>
        public static ButtonCombo PreencherComboCom(this ButtonCombo comboDeBanco, Dictionary<object, string> valores)
        {
            comboDeBanco.PreencherComboCom(valores.ToList(), c => c.Key, d => d.Value);

            return comboDeBanco;
        }

		/// <summary>
		/// Projects first and then clears, as the ComboBoxColumn overload does.
		/// </summary>
		public static ButtonCombo PreencherComboCom<TT>(this ButtonCombo comboDeBanco, List<TT> valores, Func<TT, object> obterCodigo, Func<TT, string> descricaoCombo)
		{
			var dic = valores.Select(banco => new ItemComboBoxComFuncao<TT>(banco, obterCodigo(banco), descricaoCombo))
				.ToList();

            while (comboDeBanco.ValidValues.Count != 0)
            {
                comboDeBanco.ValidValues.Remove(0, BoSearchKey.psk_Index);
            }

            foreach (var item in dic)
			{
				comboDeBanco.ValidValues.Add(item.Codigo.ToString(), item.Descricao);
			}

			return comboDeBanco;
		}

        /// <summary>
        /// With no constraint on T, this resolves to the generic ComboBox overload above, so IDs
        /// are stored as the text of their int value.
        /// </summary>
        public static ComboBox PreencherComboCom<T>(this ComboBox comboDeBanco, List<BaseParaEnumerador<T>> valores)
        {
            comboDeBanco.PreencherComboCom(valores, c => c.ID.To<int>(), d => d.Description);

            return comboDeBanco;
        }

        /// <summary>
        /// Goes through the ComboBoxColumn overload, so a null ID reaches EmptyIfNull instead of
        /// ToString.
        /// </summary>
        public static ComboBoxColumn PreencherComboCom<T>(this ComboBoxColumn comboDeBanco, List<BaseParaEnumerador<T>> valores)
        {
            comboDeBanco.PreencherComboCom(valores, c => c.ID.To<int>(), d => d.Description);

            return comboDeBanco;
        }

        public static ComboBox PreencherComboCom(this ComboBox comboDeBanco, Dictionary<object, string> valores)
        {
            comboDeBanco.PreencherComboCom(valores.ToList(), c => c.Key, d => d.Value);

            return comboDeBanco;
        }

        /// <summary>
        /// Each ComboBox display helper sets DisplayDesc to true and only changes ExpandType.
        /// </summary>
        public static ComboBox ExibirSomenteDescricao(this ComboBox comboDeBanco)
        {
            comboDeBanco.ExpandType = BoExpandType.et_DescriptionOnly;
            comboDeBanco.Item.DisplayDesc = true;

            return comboDeBanco;
        }

        public static ComboBox ExibirSomenteValor(this ComboBox comboDeBanco)
        {
            comboDeBanco.ExpandType = BoExpandType.et_ValueOnly;
            comboDeBanco.Item.DisplayDesc = true;

            return comboDeBanco;
        }

        public static ComboBox ExibirDescricaoEValor(this ComboBox comboDeBanco)
        {
            comboDeBanco.ExpandType = BoExpandType.et_DescriptionDashValue;
            comboDeBanco.Item.DisplayDesc = true;

            return comboDeBanco;
        }

        /// <summary>
        /// The column variants pair each ExpandType with the matching DisplayType, since a column
        /// has no Item.DisplayDesc.
        /// </summary>
        public static ComboBoxColumn ExibirSomenteDescricao(this ComboBoxColumn comboDeBanco)
		{
			comboDeBanco.ExpandType = BoExpandType.et_DescriptionOnly;
			comboDeBanco.DisplayType = BoComboDisplayType.cdt_Description;

			return comboDeBanco;
		}

		public static ComboBoxColumn ExibirSomenteValor(this ComboBoxColumn comboDeBanco)
		{
			comboDeBanco.ExpandType = BoExpandType.et_ValueOnly;
			comboDeBanco.DisplayType = BoComboDisplayType.cdt_Value;

			return comboDeBanco;
		}

		public static ComboBoxColumn ExibirDescricaoEValor(this ComboBoxColumn comboDeBanco)
		{
			comboDeBanco.ExpandType = BoExpandType.et_DescriptionDashValue;
			comboDeBanco.DisplayType = BoComboDisplayType.cdt_Both;

			return comboDeBanco;
		}

		/// <summary>
		/// Matches by value text, so the code 3 selects the entry stored as "3", which is how the
		/// enumerator overloads store IDs.
		/// </summary>
		public static void AtribuirElementoPorCoidgo(this ComboBox comboSimple, object codigo)
        {
            comboSimple.Select(codigo.ToString(), BoSearchKey.psk_ByValue);
        }

        /// <summary>
        /// Returns the type's default value when nothing is selected, so with int, 0 cannot be told
        /// apart from a selected code of 0.
        /// </summary>
        public static TT ObterCodigo<TT>(this ComboBox comboSimple)
        {
            if (comboSimple.Selected==null)
                return default(TT);

            // The selected value is text and is converted to TT, so "3" read as int gives 3.
            return comboSimple.Selected.Value.To<TT>();
        }
    }
}

/*
 * Copies values both ways between screen controls and an object's properties. DefinirControlesPara
 * starts a binding set, and each Para call adds one control with its property name and a getter.
 * ValorParaControle and ValorParaClasse then override the binding added last. PreencherTela runs
 * every getter and pushes each result into its control. PreencherPropriedades reads each control
 * back and converts it to the property's type through reflection, so all bindings must be declared
 * before either call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldeVel.Service.Extencoes;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    /// <summary>
    /// The controls of a screen bound to the properties of a TSource, one control per property, built with
    /// DefinirControlesPara and Para.
    /// </summary>
    public interface IFormulario<TSource>
    {
        Control Formulario { get; }
        List<ControleDeTela<TSource>> Controles { get; }
    }

    internal class FormularioDeTela<TSource> : IFormulario<TSource>
    {
        public Control Formulario { get; set; }
        public List<ControleDeTela<TSource>> Controles { get; } = new List<ControleDeTela<TSource>>();
    }

    /// <summary>
    /// Fills a screen's controls from an object's properties (PreencherTela) and the properties back from the
    /// controls (PreencherPropriedades), converting between the control's value and the property's type: combos
    /// hold codes, check boxes booleans, date editors dates, the other editors their text or value.
    /// </summary>
    public static class ExtensoesDoFormulario
    {
        /// <summary>
        /// All text conversions use pt-BR, so decimals are read and written with a comma, as in
        /// "1,5", and dates are read day first.
        /// </summary>
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");

        public static IFormulario<TSource> DefinirControlesPara<TSource>(this Control formulario)
        {
            return new FormularioDeTela<TSource> { Formulario = formulario };
        }

        /// <summary>Binds the property to the control; the control shows the property's value unless ValorParaControle says otherwise.</summary>
        public static IFormulario<TSource> Para<TSource, TProperty>(this IFormulario<TSource> formulario,
            Expression<Func<TSource, TProperty>> propriedade, Control controle)
        {
            // The getter is compiled once here and reused on every PreencherTela. Only the
            // property's name is kept for writing back, and PreencherPropriedades looks the
            // property up again by that name.
            var getter = propriedade.Compile();
            formulario.Controles.Add(new ControleDeTela<TSource>
            {
                NomeDaPropriedade = ExtensoesDaGridParaClasses.GetPropertyInfo(propriedade).Name,
                ValorDoControle = origem => getter(origem),
                ControleDaTela = controle
            });
            return formulario;
        }

        /// <summary>
        /// The typed overloads only pick a control kind at compile time and all end in the Control
        /// overload. What really happens depends on the control's runtime type in
        /// AtribuirAoControle and ObterDoControle.
        /// </summary>
        public static IFormulario<TSource> Para<TSource, TProperty>(this IFormulario<TSource> formulario,
            Expression<Func<TSource, TProperty>> propriedade, Obberel.UI.EditText inText)
            => formulario.Para(propriedade, (Control)inText);

        public static IFormulario<TSource> Para<TSource, TProperty>(this IFormulario<TSource> formulario,
            Expression<Func<TSource, TProperty>> propriedade, Obberel.UI.CheckBox inCheck)
            => formulario.Para(propriedade, (Control)inCheck);

        public static IFormulario<TSource> Para<TSource, TProperty>(this IFormulario<TSource> formulario,
            Expression<Func<TSource, TProperty>> propriedade, Obberel.UI.ComboBox inCombo)
            => formulario.Para(propriedade, (Control)inCombo);

        public static IFormulario<TSource> Para<TSource, TProperty>(this IFormulario<TSource> formulario,
            Expression<Func<TSource, TProperty>> propriedade, Obberel.UI.EditDateTime inDateTime)
            => formulario.Para(propriedade, (Control)inDateTime);

        /// <summary>What the last bound control shows, worked out from the object instead of its property.</summary>
        public static IFormulario<TSource> ValorParaControle<TSource>(this IFormulario<TSource> formulario, Func<TSource, object> valorDoControle)
        {
            // Changes the most recently added binding, so it must follow its Para call directly.
            // On an empty set, Last throws InvalidOperationException.
            formulario.Controles.Last().ValorDoControle = valorDoControle;
            return formulario;
        }

        /// <summary>What the last bound property receives, worked out by the function instead of read from its control.</summary>
        public static IFormulario<TSource> ValorParaClasse<TSource>(this IFormulario<TSource> formulario, Func<TSource, object> valorDaPropriedade)
        {
            // Once set, PreencherPropriedades ignores the control for this property and writes the
            // function's result, computed from the object being filled.
            formulario.Controles.Last().ValorDoPropriedade = valorDaPropriedade;
            return formulario;
        }

        public static void PreencherTela<TSource>(this IFormulario<TSource> formulario, TSource objetoDominio)
        {
            // A null object gives every control null: check boxes and radio buttons become
            // unchecked, editors get a null value and plain controls empty text.
            foreach (var controle in formulario.Controles)
                AtribuirAoControle(controle.ControleDaTela, objetoDominio == null ? null : controle.ValorDoControle(objetoDominio));
        }

        public static void PreencherPropriedades<TSource>(this IFormulario<TSource> formulario, TSource objetoDominio)
        {
            foreach (var controle in formulario.Controles)
            {
                // A name that isn't a public instance property of TSource, or a property without a
                // setter, is skipped silently.
                var propriedade = typeof(TSource).GetProperty(controle.NomeDaPropriedade, BindingFlags.Public | BindingFlags.Instance);
                if (propriedade == null || !propriedade.CanWrite) continue;
                // A ValorParaClasse function wins over the control, and its result goes through
                // the same conversion as a control's value.
                var valor = controle.ValorDoPropriedade != null ? controle.ValorDoPropriedade(objetoDominio) : ObterDoControle(controle.ControleDaTela);
                propriedade.SetValue(objetoDominio, Converter(valor, propriedade.PropertyType));
            }
        }

        /// <summary>Calls aoAlterar whenever the user changes any bound control.</summary>
        public static void AdicionarControleDeAlteracao<TSource>(this IFormulario<TSource> formulario, EventHandler aoAlterar)
        {
            foreach (var controle in formulario.Controles.Select(c => c.ControleDaTela))
            {
                // Every DevExpress editor reports through EditValueChanged, WinForms check boxes
                // and radio buttons through CheckedChanged, and anything else through TextChanged.
                // Each call adds one more subscription, so calling this twice fires aoAlterar
                // twice.
                switch (controle)
                {
                    case BaseEdit edit: edit.EditValueChanged += aoAlterar; break;
                    case CheckBox check: check.CheckedChanged += aoAlterar; break;
                    case RadioButton radio: radio.CheckedChanged += aoAlterar; break;
                    default: controle.TextChanged += aoAlterar; break;
                }
            }
        }

        public static void AtivarControles<TSource>(this IFormulario<TSource> formulario)
        {
            formulario.Controles.ForEach(c => c.ControleDaTela.Enabled = true);
        }

        public static void DesativarControles<TSource>(this IFormulario<TSource> formulario)
        {
            formulario.Controles.ForEach(c => c.ControleDaTela.Enabled = false);
        }

        private static void AtribuirAoControle(Control controle, object valor)
        {
            // Cases are tried in order, and the more specific editors must stay above BaseEdit,
            // which CheckEdit and ComboBoxEdit derive from. An enum reaches a combo as its number:
            // a member with value 3 selects the item with code 3, which the Obberel combo receives
            // as the text "3".
            switch (controle)
            {
                case Obberel.UI.ComboBox combo:
                    combo.Select(valor is Enum ? Convert.ToInt32(valor).ToString() : Convert.ToString(valor, Cultura));
                    break;
                // A ComboBoxEdit whose items aren't ItemComboBox falls to the BaseEdit case and
                // gets the raw value.
                case ComboBoxEdit combo when combo.Properties.Items.OfType<ItemComboBox>().Any():
                    combo.AtribuirElementoPorCodigo(valor is Enum ? Convert.ToInt32(valor) : valor);
                    break;
                case CheckEdit check:
                    check.Checked = ComoBooleano(valor);
                    break;
                case BaseEdit edit:
                    edit.EditValue = valor;
                    break;
                case CheckBox check:
                    check.Checked = ComoBooleano(valor);
                    break;
                case RadioButton radio:
                    radio.Checked = ComoBooleano(valor);
                    break;
                default:
                    controle.Text = Convert.ToString(valor, Cultura);
                    break;
            }
        }

        private static object ObterDoControle(Control controle)
        {
            // Mirrors AtribuirAoControle. The Obberel combo gives the selected value, or null with
            // nothing selected. A ComboBoxEdit whose value isn't an ItemComboBox falls to the
            // plain EditValue case.
            switch (controle)
            {
                case Obberel.UI.ComboBox combo: return combo.Selected?.Value;
                case ComboBoxEdit combo when combo.EditValue is ItemComboBox item: return item.Codigo;
                case CheckEdit check: return check.Checked;
                // A DateTime value is returned as it is. Otherwise blank text gives null, and any
                // other text gives the editor's DateTime.
                case DateEdit data: return data.EditValue is DateTime ? data.EditValue : string.IsNullOrWhiteSpace(data.Text) ? null : (object)data.DateTime;
                case BaseEdit edit: return edit.EditValue;
                case CheckBox check: return check.Checked;
                case RadioButton radio: return radio.Checked;
                default: return controle.Text;
            }
        }

        private static bool ComoBooleano(object valor)
        {
            switch (valor)
            {
                case null: return false;
                case bool b: return b;
                // A string counts as true only for "Y", "S", "1" or any casing of "true", so "N",
                // "0" or "false" give false.
                case string s: return s == "Y" || s == "S" || s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                // Other values are true when non-zero. A value Convert.ToInt32 can't handle
                // throws.
                default: return Convert.ToInt32(valor) != 0;
            }
        }

        /// <summary>
        /// The control's value as the property's type; an empty value gives null (or the type's default), texts are
        /// read in pt-BR, enums from their number or name, booleans from true/"Y"/"S"/1.
        /// </summary>
        private static object Converter(object valor, Type tipo)
        {
            var alvo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            var vazio = valor == null || valor is string t && string.IsNullOrWhiteSpace(t);
            // Empty means null or a blank string. A string property keeps the value as it came, so
            // "  " stays "  ". A non-nullable value type gets its default, so "" into int gives 0.
            // Nullable and reference types get null.
            if (vazio) return alvo == typeof(string) ? (valor as string) : (tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null);
            if (alvo.IsInstanceOfType(valor)) return valor;
            if (alvo == typeof(string)) return Convert.ToString(valor, Cultura);
            if (alvo == typeof(bool)) return ComoBooleano(valor);
            if (alvo.IsEnum)
                return valor is string nome && !int.TryParse(nome, out _) ? Enum.Parse(alvo, nome, true) : Enum.ToObject(alvo, Convert.ToInt32(valor, Cultura));
            if (alvo == typeof(DateTime) && valor is string data) return DateTime.Parse(data, Cultura);
            // Anything else goes through Convert.ChangeType in pt-BR, so the text "1,5" into
            // decimal gives 1.5. A text that doesn't fit the type throws FormatException.
            return Convert.ChangeType(valor, alvo, Cultura);
        }
    }
}

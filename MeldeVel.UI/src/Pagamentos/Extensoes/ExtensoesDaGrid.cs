/*
 * Provides chainable extension helpers that configure DevExpress grid columns and views, plus a
 * shared store that attaches named values to any object without keeping it alive. Each column
 * helper changes the column it receives and returns it, so calls chain after IncluirCampo, and a
 * later call overrides an earlier one that sets the same option, as PermitirEdicao after
 * NaoPermitirEdicao. Every attached-property method goes through GetKey, which finds or creates
 * the weak-reference entry for a target in one static dictionary and drops entries whose targets
 * were collected. ComSetaLaranja and ComChoose add their buttons to one button-edit item when the
 * column already has one.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    /// <summary>
    /// Keeps a bag of name/value pairs per object in a static dictionary keyed by WeakReference, so
    /// a registered object can still be garbage collected. Nothing here takes a lock around the
    /// shared dictionary.
    /// </summary>
    public static class AttachedPropertyExtensions
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void SetAttachedProperty(
            this object target,
            string name,
            object value)
        {
            // With doNotAdd false, GetKey always returns a key and creates an empty bag for a new
            // target, so the index cannot miss. Setting the same name twice keeps only the second
            // value.
            var key = GetKey(target, false);
            var properties = Values[key!];
            if (properties.ContainsKey(name))
            {
                properties[name] = value;
            }
            else
            {
                properties.Add(name, value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static T GetAttachedProperty<T>(
            this object target,
            string name)
        {
            // Returns default(T) when the name is absent or its stored value is null. A stored
            // value of another type makes the cast throw InvalidCastException.
            var value = GetAttachedProperty(target, name);
            return value != null ? (T)value : default(T);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static object GetAttachedProperty(
            this object target,
            string name)
        {
            // This lookup passes doNotAdd false, unlike the Remove methods, so reading from an
            // object that was never written registers an empty bag for it.
            var key = GetKey(target, false);
            return Values[key!].TryGetValue(name, out var value) ? value : null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RemoveAttachedProperties(
            this object target)
        {
            // Passes doNotAdd true so that removing from an unknown object creates no entry and
            // changes nothing.
            var key = GetKey(target, true);
            if (key != null)
            {
                Values.Remove(key);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RemoveAttachedProperty(
            this object target,
            string name)
        {
            // An unknown object returns here, and removing a name that is not in the bag is a
            // no-op because Dictionary.Remove just returns false.
            var key = GetKey(target, true);
            if (key == null)
            {
                return;
            }

            var properties = Values[key];
            properties.Remove(name);
        }

        /// <summary>
        /// Scans every entry and compares Target, because two WeakReference instances for the same
        /// object are different dictionary keys. Dead entries are collected during the scan and
        /// removed in finally, since the dictionary cannot change while its keys are enumerated;
        /// this pruning also runs after the early returns.
        /// </summary>
        private static WeakReference GetKey(
            object target,
            bool doNotAdd = false)
        {
            var deadKeys = new List<WeakReference>();
            try
            {
                WeakReference key;
                foreach (var existingKey in Values.Keys)
                {
                    if (!existingKey.IsAlive)
                    {
                        deadKeys.Add(existingKey);
                        continue;
                    }

                    // Target is typed object, so == compares references, and only the very same
                    // instance matches, whatever Equals it overrides.
                    if (existingKey.Target == target)
                    {
                        return existingKey;
                    }
                }

                if (doNotAdd)
                {
                    return null;
                }

                // For example, the first SetAttachedProperty on a form adds a weak key for that
                // form with an empty bag, and the name is then added to that bag.
                key = new WeakReference(target);
                Values.Add(key, new Dictionary<string, object>());
                return key;
            }
            finally
            {
                foreach (var key in deadKeys)
                {
                    Values.Remove(key);
                }
            }
        }

        private static readonly Dictionary<WeakReference, Dictionary<string, object>> Values =
         new Dictionary<WeakReference, Dictionary<string, object>>();
    }

    
    public class ControleDeTela<TSource>
    {
        public string NomeDaPropriedade { get; set; }
        public Func<TSource, Object> ValorDoControle { get; set; }
        public Func<TSource, Object> ValorDoPropriedade { get; set; }
        public Control ControleDaTela { get; set; }
    }

    public static class ExtensoesDaGrid
    {
        /// <summary>
        /// Adds a bound field via AddField, makes it visible with the given caption, then applies
        /// PermitirEdicao or NaoPermitirEdicao. For example, IncluirCampo("Valor", "Valor") returns
        /// a visible column that cannot be edited.
        /// </summary>
        public static GridColumn IncluirCampo(
            this GridColumnCollection columns,
            string nomeDoCampo,
            string descricaoDoCampo,
            bool permitirEdicao = false)
        {
            var column = columns.AddField(nomeDoCampo);
            column.Caption = descricaoDoCampo;
            column.Visible = true;

            return permitirEdicao ? column.PermitirEdicao() : column.NaoPermitirEdicao();
        }

        public static GridColumn ComoBooleano(this GridColumn column)
        {
            return column;
        }

        /// <summary>
        /// Uses the general "g" numeric pattern for display only and right-aligns cells, leaving
        /// the editor's format untouched.
        /// </summary>
        public static GridColumn ComoNumerico(this GridColumn column)
        {
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.DisplayFormat.FormatString = "g";
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

            return column;
        }

        /// <summary>
        /// Only the editor format is set, so "n0" (no decimal places) applies while the cell is
        /// being edited, and display uses whatever format the column already has.
        /// </summary>
        public static GridColumn ComoInteiro(this GridColumn column)
        {
            column.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
            column.RealColumnEdit.EditFormat.FormatString = "n0";

            return column;
        }
        
        /// <summary>
        /// Puts the same "n{casas}" pattern on display and edit formats so the value looks alike in
        /// both states. The default 2 gives "n2", and passing 4 gives "n4".
        /// </summary>
        public static GridColumn ComoDecimal(this GridColumn column, short quantidadeCasasDecimais = 2)
        {
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.DisplayFormat.FormatString = $"n{quantidadeCasasDecimais}";
            column.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
            column.RealColumnEdit.EditFormat.FormatString = $"n{quantidadeCasasDecimais}";
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

            return column;
        }

        /// <summary>
        /// "d" is the current culture's short date pattern, whereas ComoDataHora uses a fixed
        /// day/month/year pattern with 24-hour time.
        /// </summary>
        public static GridColumn ComoData(this GridColumn column)
        {
            column.DisplayFormat.FormatType = FormatType.DateTime;
            column.DisplayFormat.FormatString = "d";

            return column;
        }
        
        public static GridColumn ComoDataHora(this GridColumn column)
        {
            column.DisplayFormat.FormatType = FormatType.DateTime;
            column.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";

            return column;
        }

        /// <summary>
        /// AllowEdit lets the in-place editor open, and the ReadOnly flags on both the column and
        /// its editor must be false for typing to change the value.
        /// </summary>
        public static GridColumn PermitirEdicao(this GridColumn column)
        {
            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.ReadOnly = false;
            column.RealColumnEdit.ReadOnly = false;
            return column;
        }

        public static GridColumn NaoPermitirEdicao(this GridColumn column)
        {
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.ReadOnly = true;
            column.RealColumnEdit.ReadOnly = true;
            return column;
        }

        public static GridColumn PermitirCopiar(this GridColumn column)
        {
            // Usar esse método para permitir copiar os valores de um campo! A coluna ainda termina como não editável, mas permite o ctrl+c!
            // Caso ele fique editável (chama PermitirEdicao), copiar + colar irá colar no lugar que está seleiconado como se fosse uma digitação
            // Caso fique não editável (chama NaoPermitirEdicao), nem a opção de copiar aparece na tela, tem que funcionar na digitacao

            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.ReadOnly = true;
            column.RealColumnEdit.ReadOnly = true;
            return column;
        }

        /// <summary>
        /// Adds a view-level condition that paints the whole row in the highlight colours when this
        /// column's value equals true. It then makes the column editable so the user can tick the
        /// cell to change the highlight.
        /// </summary>
        public static GridColumn ColorirLinhaQuandoSelecionado(this GridColumn column)
        {
            var condition = new StyleFormatCondition(FormatConditionEnum.Equal, column, true, true, true, true)
            {
                Appearance =
                {
                    BackColor = Color.FromArgb(240, 204, 77),
                    ForeColor = Color.Black
                }
            };

            column.View.FormatConditions.Add(condition);

            return column.ComoBooleano().PermitirEdicao();
        }

        public static GridColumn ColorirFundoDaCelula(this GridColumn column, Color corDesejada)
        {
            column.AppearanceCell.BackColor = corDesejada;
            return column;
        }

        /// <summary>
        /// Only text-based editors take the limit and other editors pass through unchanged. On a
        /// DevExpress text edit a MaxLength of 0 means no limit, which is the default here.
        /// </summary>
        public static GridColumn AtribuirTamanhoMaximo(this GridColumn pCollumn, int maxLenth = 0)
        {
            if (pCollumn.RealColumnEdit is RepositoryItemTextEdit textEdit)
                textEdit.MaxLength = maxLenth;
            return pCollumn;
        }

        /// <summary>
        /// Turns on the built-in checkbox selector column with a select-all box in its header.
        /// MultiSelect must also be true for CheckBoxRowSelect to take effect.
        /// </summary>
        public static GridView MultiSelecaoComCheckoBox(this GridView gridView)
        {
            gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.EnableAppearanceHideSelection = true;
            gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            return gridView;
        }

        /// <summary>
        /// Replaces the column's editor with a new lookup whose popup lists the valueMember and
        /// description fields of validValues. The cell stores the valueMember value and shows its
        /// description, and a null or unmatched value shows as empty text.
        /// </summary>
        public static GridColumn ComoCombo<TItem>(this GridColumn gridColumn, string valueMember,
            string description, List<TItem> validValues)
        {
            var col = new RepositoryItemLookUpEdit();

            gridColumn.ColumnEdit = col;

            col.ShowHeader = false;
            col.BestFitMode = BestFitMode.BestFitResizePopup;
            col.Columns.Add(new LookUpColumnInfo(valueMember));
            col.Columns.Add(new LookUpColumnInfo(description));
            col.DataSource = validValues;
            col.ValueMember = valueMember;
            col.DisplayMember = description;
            col.NullText = string.Empty;
            
            return gridColumn;
        }
        
        /// <summary>
        /// Widens the row indicator to 40 pixels and draws 1-based row numbers in it, so row handle
        /// 0 shows "1" and handle 9 shows "10". Each call subscribes one more draw handler.
        /// </summary>
        public static GridView ImprimirNumeroDeLinhas(this GridView gridView)
        {
            gridView.IndicatorWidth = 40;
            gridView.OptionsView.WaitAnimationOptions = WaitAnimationOptions.Indicator;
            gridView.CustomDrawRowIndicator += (s, e) =>
            {
                // Handles rejected by IsValidRowHandle keep their default drawing, so only real
                // rows receive a number.
                if (!gridView.IsValidRowHandle(e.RowHandle)) return;
                
                e.Info.Appearance.Font = new Font("Tahoma", 8);
                e.Info.Appearance.Options.UseFont = true;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            };

            return gridView;
        }

        /// <summary>
        /// Reuses the column's button-edit item if it has one. Otherwise it creates one and clears
        /// its default button. It then adds a left-side glyph button tagged "LinkedButton" and
        /// shows it always, even when the cell is not focused. When several helpers share one item,
        /// the tag check in the click handler makes each handler respond only to its own button.
        /// </summary>
        public static GridColumn ComSetaLaranja(
            this GridColumn pColumn,
            ButtonPressedEventHandler pEventHandler,
            bool editable = false)
        {
            if (!(pColumn.ColumnEdit is RepositoryItemButtonEdit buttonEdit))
            {
                buttonEdit = new RepositoryItemButtonEdit();
                buttonEdit.Buttons.Clear();
            }

            var buttonEntrar = new EditorButton { IsLeft = true };
            buttonEntrar.Appearance.Options.UseImage = true;
            buttonEntrar.Kind = ButtonPredefines.Glyph;
            // The glyph is built from an embedded Base64 literal by Base64ToImage.
            buttonEntrar.Image = "Qk16AQAAAAAAADYAAAAoAAAADAAAAAkAAAABABgAAAAAAAAAAADEDgAAxA4AAAAAAAAAAAAAAAD/AAD/AAD/AAD/AAD/AAD/RaK2RaK2AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/R6a7J9f9R6a7AAD/AAD/AAD/SqzCSqzCSqzCSqzCSqzCSqzCSqzCW+H9J9f9SqzCAAD/AAD/TLLJYuL9aeT9deb+guj+hOn+e+f+a+T9W+H9J9f9TLLJAAD/T7jQeef+fuf+iOn+kuv+lOv+jer+fef+a+T9W+H9J9f9T7jQUb7XyPX/yfX/xvX+wvT+u/L+rvD+jur+fef+Q9z9Ub7XAAD/VMTdVMTdVMTdVMTdVMTdVMTdVMTdmez+beT+VMTdAAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/Vsniguj+VsniAAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/V8zmV8zmAAD/AAD/AAD/AAD//wAAAACkwsAdAAABWElEQVR42gFNAbL+Af8AAAAAAAAAAAAAAAAAAAAAAAEAAAAAAP8AAAAAAAAAAAAAAAIAAAAAAAAAAAAAAAAAAAAAAAAAAAD/xgABAAAAAAAAAAAAAAACAQAAAQAAAQAAAQAAAQAAAQAAAAAAAAAA/8YAAQAAAAAAAAAAAQAAAP/GAAAAAAAAAAAAAAAAAAAAAAAAAADGAAAAAAF0AP8AAAIAAAAAAAAAAAAAAAAAAAAAAAAAAAAAxgAAAAAAAAD/jAABAAAEAAAAAMYAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAXQA/wAAAQAAAAAAAAAAAAAAAAAAAAAAAAAAAP+MAAAAAAF0AP8AAAAAAAT/AAAAAAAAAAAAAAAAAAAAAAABAAAAAAABdAD/AAAAAAAAAAAB/wAAAAAAAAAAAAAAAAAAAAAAAQAAAAAA/wAAAAAAAAAAAAAAe1QVoTe5U8AAAAAASUVORK5CYII=".Base64ToImage();
            buttonEntrar.Tag = "LinkedButton";
            buttonEdit.TextEditStyle = TextEditStyles.Standard;
            buttonEdit.Buttons.Add(buttonEntrar);
            pColumn.OptionsColumn.AllowEdit = true;
            pColumn.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            buttonEdit.ButtonClick += (s, e) =>
            {
                if (e.Button.Tag as string != "LinkedButton") return;

                pEventHandler.Invoke(s, e);
            };
            pColumn.ColumnEdit = buttonEdit;
            return pColumn;
        }
        
        /// <summary>
        /// Makes the arrow open the linked object of kind pObject for the focused cell's value,
        /// passing that single value in LinkedButtonEventArgs. Empty and zero-like values do
        /// nothing, so clicking a row with no reference has no effect.
        /// </summary>
        public static GridColumn ComoSetaLaranja(this GridColumn pColumn, BoLinkedObject pObject)
        {
            pColumn.ComSetaLaranja((sender, e) =>
            {
                // The zero check compares text: the focused value's string is compared with the
                // string of decimal zero passed through To<int>.
                if (string.IsNullOrEmpty(pColumn.View.FocusedValue?.ToString()) ||
                    pColumn.View.FocusedValue.ToString().Equals(((decimal)0).To<int>().ToString()))
                    return;

                LinkedButtonEventArgs args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = pObject,
                    Values = new List<object> { pColumn.View.FocusedValue }
                };
                // The application singleton receives the sender and arguments and carries out the
                // linked-object navigation.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(sender, args);

            }, false);
            return pColumn;
        }
        
        /// <summary>
        /// Works like ComSetaLaranja but adds a "ChooseButton"-tagged button with a resource image.
        /// Both helpers can be applied to one column, and the tag filters keep their click handlers
        /// apart.
        /// </summary>
        public static GridColumn ComChoose(
            this GridColumn pColumn,
            ButtonPressedEventHandler pEventHandler)
        {
            if (!(pColumn.ColumnEdit is RepositoryItemButtonEdit buttonEdit))
            {
                buttonEdit = new RepositoryItemButtonEdit();
                buttonEdit.Buttons.Clear();
            }
        
            var buttonEntrar = new EditorButton { IsLeft = true };
            buttonEntrar.Appearance.Options.UseImage = true;
            buttonEntrar.Kind = ButtonPredefines.Glyph;
            buttonEntrar.Image = Properties.Resources.ChooseFromLstBtn;
            buttonEntrar.Tag = "ChooseButton";
            buttonEdit.TextEditStyle = TextEditStyles.Standard;
            buttonEdit.Buttons.Add(buttonEntrar);
            pColumn.OptionsColumn.AllowEdit = true;
            pColumn.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            buttonEdit.ButtonClick += (s, e) =>
            {
                if (e.Button.Tag as string != "ChooseButton") return;

                pEventHandler.Invoke(s, e);
            };

            pColumn.ColumnEdit = buttonEdit;
            return pColumn;
        }
    }
}

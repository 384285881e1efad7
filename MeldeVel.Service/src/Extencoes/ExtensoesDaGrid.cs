/*
 * Fluent extension methods for DevExpress grid columns and views: each one changes format,
 * alignment, editability, editor or drawing and returns the same object so calls chain.
 * IncluirCampo creates a bound column and always leaves it explicitly editable or read-only; the
 * other methods refine it. ComoCombo, and ComSetaLaranja unless the column already has a button
 * editor, install a new editor. Read-only or format settings made earlier through RealColumnEdit
 * stay on the old editor, so call order matters.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace MeldeVel.Service.Extencoes
{
    public static class ExtensoesDaGrid
    {
        /// <summary>
        /// Binds a new column to the field named nomeDoCampo and makes it visible. The final step
        /// goes through PermitirEdicao or NaoPermitirEdicao, so the column is read-only when
        /// permitirEdicao is omitted.
        /// </summary>
        public static GridColumn IncluirCampo(this GridColumnCollection columns, string nomeDoCampo, string descricaoDoCampo, bool permitirEdicao = false)
        {
            var gridColumn = columns.AddField(nomeDoCampo);
            gridColumn.Caption = descricaoDoCampo;
            gridColumn.Visible = true;

            if (permitirEdicao)
                return gridColumn.PermitirEdicao();

            return gridColumn.NaoPermitirEdicao();
        }

        /// <summary>
        /// Makes no change and returns the column as given; ColorirLinhaQuandoSelecionado still
        /// calls it in its chain.
        /// </summary>
        public static GridColumn ComoBooleano(this GridColumn column)
        {
            return column;
        }

        public static GridColumn ComoNumerico(this GridColumn column)
        {
            // General format "g" fixes no count of decimal places, and Far alignment right-aligns
            // the value.
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            column.DisplayFormat.FormatString = $"g";
            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            return column;
        }

        public static GridColumn ComoDecimal(this GridColumn column, short quantidadeCasasDecimais = 2)
        {
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The "n" format adds group separators and rounds the display, e.g. 2 gives "n2" and
            // 1234.567 shows as 1,234.57 under a comma-grouping culture.
            column.DisplayFormat.FormatString = $"n{quantidadeCasasDecimais}";

            // The same format goes on the editor used for editing. It applies only to the editor
            // present now, so a later ComoCombo drops it.
            column.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            column.RealColumnEdit.EditFormat.FormatString = $"n{quantidadeCasasDecimais}";
            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            return column;
        }

        public static GridColumn ComoData(this GridColumn column)
        {
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Standard "d" is the current culture's short date pattern, so no time part is shown.
            column.DisplayFormat.FormatString = $"d";

            return column;
        }

        public static GridColumn ComoDataHora(this GridColumn column)
        {
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            column.DisplayFormat.FormatString = $"dd/MM/yyyy HH:mm:ss";

            return column;
        }

        /// <summary>
        /// Editing needs both column flags and the editor's ReadOnly flag. RealColumnEdit is the
        /// assigned ColumnEdit or the column's default editor, so this applies even before a
        /// ColumnEdit is set.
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

        public static GridColumn ColorirLinhaQuandoSelecionado(this GridColumn column)
        {
            // The condition fires when this column's cell equals true, and the last true paints
            // the gold background and black text across the whole row.
            var style = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, column, true, true, true, true)
            {
                Appearance =
                {
                    BackColor = Color.FromArgb(240, 204, 77),
                    ForeColor = Color.Black
                }
            };
            column.View.FormatConditions.Add(style);
            // Editing is enabled so the user can tick the value that drives the row colour.
            return column.ComoBooleano().PermitirEdicao();
        }

        public static GridColumn ColorirFundoDaCelula(this GridColumn column, Color corDesejada)
        {
            column.AppearanceCell.BackColor = corDesejada;
            return column;
        }

        public static GridColumn AtribuirTamanhoMaximo(this GridColumn pCollumn, int maxLenth = 0)
        {
            // Only editors that are or derive from RepositoryItemTextEdit get the limit; any other
            // editor kind is returned unchanged.
            if (pCollumn.RealColumnEdit is RepositoryItemTextEdit textEdit)
                textEdit.MaxLength = maxLenth;

            return pCollumn;
        }

        public static GridView MultiSelecaoComCheckoBox(this GridView gridView)
        {
          // Adds a 25 px check-box column with a select-all box in its header and turns on
          // multi-select in check-box mode.
          gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
          gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
          gridView.OptionsSelection.MultiSelect = true;
          gridView.OptionsSelection.EnableAppearanceHideSelection = true;
          gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            return gridView;
        }

        public static GridColumn ComoCombo<TItem>(this GridColumn gridColumn, string valueMember, string description, List<TItem> validValues)
        {
            // A new lookup editor replaces any existing ColumnEdit. The cell stores the
            // valueMember property of the chosen item and shows its description property.
            var lookupEdit = new RepositoryItemLookUpEdit();
            gridColumn.ColumnEdit = lookupEdit;

            lookupEdit.ShowHeader = false;
            lookupEdit.BestFitMode = BestFitMode.BestFitResizePopup;
            lookupEdit.Columns.Add(new LookUpColumnInfo(valueMember));
            lookupEdit.Columns.Add(new LookUpColumnInfo(description));

            lookupEdit.DataSource = validValues;
            lookupEdit.ValueMember = valueMember;
            lookupEdit.DisplayMember = description;

            // Null cell values display as empty text instead of the editor's default null text.
            lookupEdit.NullText = string.Empty;

            return gridColumn;
        }

        public static GridView ImprimirNumeroDeLinhas(this GridView gridView)
        {
            gridView.IndicatorWidth = 30;

            gridView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Indicator;
            gridView.CustomDrawRowIndicator += (s, e) =>
            {
                // Handles the view does not treat as valid, such as the column header's indicator
                // cell, keep their default drawing.
                if (!gridView.IsValidRowHandle(e.RowHandle)) return;

                // Row handles start at 0, so handle 0 shows as 1 and handle 9 as 10.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            };
            return gridView;
        }

        public static GridColumn ComSetaLaranja(this GridColumn pColumn, ButtonPressedEventHandler pEventHandler, bool editable = false)
        {
            // An existing button editor is reused with its buttons kept. Otherwise a new one
            // starts with its default buttons cleared, so only the arrow shows.
            if (!(pColumn.ColumnEdit is RepositoryItemButtonEdit repositoryItemButtonEdit))
            {
                repositoryItemButtonEdit = new RepositoryItemButtonEdit();
                repositoryItemButtonEdit.Buttons.Clear();
            }
            var editorButton = new EditorButton { IsLeft = true };
            editorButton.Appearance.Options.UseImage = true;
            editorButton.Kind = ButtonPredefines.Glyph;
            // The glyph image comes from an embedded Base64 bitmap string.
            editorButton.Image = Obberel.Framework.ConvertExtentions.Base64ToImage("Qk16AQAAAAAAADYAAAAoAAAADAAAAAkAAAABABgAAAAAAAAAAADEDgAAxA4AAAAAAAAAAAAAAAD/AAD/AAD/AAD/AAD/AAD/RaK2RaK2AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/R6a7J9f9R6a7AAD/AAD/AAD/SqzCSqzCSqzCSqzCSqzCSqzCSqzCW+H9J9f9SqzCAAD/AAD/TLLJYuL9aeT9deb+guj+hOn+e+f+a+T9W+H9J9f9TLLJAAD/T7jQeef+fuf+iOn+kuv+lOv+jer+fef+a+T9W+H9J9f9T7jQUb7XyPX/yfX/xvX+wvT+u/L+rvD+jur+fef+Q9z9Ub7XAAD/VMTdVMTdVMTdVMTdVMTdVMTdVMTdmez+beT+VMTdAAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/Vsniguj+VsniAAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/AAD/V8zmV8zmAAD/AAD/AAD/AAD//wAAAACkwsAdAAABWElEQVR42gFNAbL+Af8AAAAAAAAAAAAAAAAAAAAAAAEAAAAAAP8AAAAAAAAAAAAAAAIAAAAAAAAAAAAAAAAAAAAAAAAAAAD/xgABAAAAAAAAAAAAAAACAQAAAQAAAQAAAQAAAQAAAQAAAAAAAAAA/8YAAQAAAAAAAAAAAQAAAP/GAAAAAAAAAAAAAAAAAAAAAAAAAADGAAAAAAF0AP8AAAIAAAAAAAAAAAAAAAAAAAAAAAAAAAAAxgAAAAAAAAD/jAABAAAEAAAAAMYAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAXQA/wAAAQAAAAAAAAAAAAAAAAAAAAAAAAAAAP+MAAAAAAF0AP8AAAAAAAT/AAAAAAAAAAAAAAAAAAAAAAABAAAAAAABdAD/AAAAAAAAAAAB/wAAAAAAAAAAAAAAAAAAAAAAAQAAAAAA/wAAAAAAAAAAAAAAe1QVoTe5U8AAAAAASUVORK5CYII=");
            editorButton.Tag = "LinkedButton";
            repositoryItemButtonEdit.TextEditStyle = TextEditStyles.Standard;
            repositoryItemButtonEdit.Buttons.Add(editorButton);
            pColumn.OptionsColumn.AllowEdit = true;
            pColumn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            repositoryItemButtonEdit.ButtonClick += (s, e) =>
            {
                // This compares references. It matches because both identical string literals are
                // interned to one instance, so clicks on other buttons are ignored. Each call on a
                // reused editor adds another arrow and handler.
                if (e.Button.Tag != (object)"LinkedButton") return;
                pEventHandler(s, e);
            };
            pColumn.ColumnEdit = repositoryItemButtonEdit;
            return pColumn;
        }

        public static GridColumn ComoSetaLaranja(this GridColumn pColumn, Obberel.UI.BoLinkedObject pObject)
        {
            ComSetaLaranja(pColumn, (sender, e) =>
            {
                // The linked object type and the view's focused cell value are read when the arrow
                // is clicked, not when the handler is built.
                Obberel.UI.LinkedButtonEventArgs linkedButtonEventArgs = new Obberel.UI.LinkedButtonEventArgs()
                {
                    LinkedObjectType = pObject,
                    Values = new List<object>()
                    {
                          pColumn.View.FocusedValue
                    }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(sender, linkedButtonEventArgs);
            });
            return pColumn;
        }
    }
}

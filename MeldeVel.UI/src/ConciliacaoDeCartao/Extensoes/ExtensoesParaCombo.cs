/*
 * Reads a ComboBoxSimple's selected entry either as a typed item, throwing when none matches, or
 * as its code converted to TT with a fallback.
 */
using System;
using DevExpress.XtraEditors;
using Obberel.UI;
using Obberel.Framework;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Service.Extencoes;

namespace MeldeVel.UI.ConciliacaoDeCartao.Extensoes;

public static class ExtensoesParaCombo
{
    internal static TT ObterSelecionadoGenerico<TT>(this ComboBoxSimple comboBox)
    {
        // Only an ItemComboBoxComFuncao<TT> with this exact TT matches, so an empty selection
        // reaches the throw.
        if (((ComboBoxEdit)comboBox).SelectedItem is ItemComboBoxComFuncao<TT> resultado)
            return resultado.Item;

        throw new Exception("Não há item selecionado!");
    }

    internal static TT ObterCodigoGenerico<TT>(this ComboBoxSimple comboBox, TT valorPadrao = default)
    {
        // With no ItemComboBox selected, valorPadrao is returned, which is default(TT) unless
        // given.
        if (((ComboBoxEdit)comboBox).SelectedItem is ItemComboBox itemComboBox)
            return itemComboBox.Codigo.To<TT>();

        return valorPadrao;
    }
}

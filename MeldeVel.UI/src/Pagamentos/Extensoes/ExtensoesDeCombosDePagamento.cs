using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.DDAs;
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    /// <summary>
    /// Fills the payment screens' combos of payment-method types and DDA statuses: each entry keeps the code and
    /// shows "code - description".
    /// </summary>
    public static class ExtensoesDeCombosDePagamento
    {
        public static void PreencherComboDeTiposDeMeioDePagamentos(this ComboBoxSimple combo, List<TipoDeMeioDePagamento> tiposDeMeioDePagamento)
            => combo.PreencherComboCom(tiposDeMeioDePagamento, t => t.Codigo, t => $"{t.Codigo} - {t.Descricao}");

        public static void PreencherComboDeTiposDeMeioDePagamentos(this ComboBoxSimple combo, ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioDePgto)
            => combo.PreencherComboDeTiposDeMeioDePagamentos(todosOsTiposDeMeioDePgto.Todos());

        public static void PreencherComboDeStatusDDA(this ComboBoxSimple combo, List<StatusDaDda> status)
            => combo.PreencherComboCom(status, s => s.Codigo, s => $"{s.Codigo} - {s.Descricao}");
    }
}

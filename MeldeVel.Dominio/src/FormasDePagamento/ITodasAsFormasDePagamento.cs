/*
 * Payment method queries by type and means, by one code, by a list of codes, or by type with
 * several means. Most overloads also take an optional bancoDeDados.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.FormasDePagamento
{
    public interface ITodasAsFormasDePagamento
    {
        List<FormaDePagamento> ObterPorTipo(TiposDaFormaDePagamento formaDePagamento, MeiosDaFormaDePagamento meioDePagamento, string bancoDeDados = null);
        /// <summary>
        /// This overload takes only a type and has no database name parameter.
        /// </summary>
        List<FormaDePagamento> ObterPorTipo(TiposDaFormaDePagamento pagamento);
        FormaDePagamento ObterPor(string codigo, string bancoDeDados=null);
        List<FormaDePagamento> ObterPor(List<string> codigos, string bancoDeDados=null);
        List<FormaDePagamento> ObterPor(TiposDaFormaDePagamento formaDePagamento, List<MeiosDaFormaDePagamento> meioDePagamento, string bancoDeDados = null);
    }
}

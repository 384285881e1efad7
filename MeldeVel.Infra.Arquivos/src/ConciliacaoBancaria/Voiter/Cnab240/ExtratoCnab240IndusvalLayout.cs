/*
 * Supplies the fixed description of the bank 653 statement layout: its identifier, display text,
 * bank code, country and layout type, plus two lookup tables keyed by the same three-character
 * category codes. The statement reader for this bank assigns an instance as its LayoutBancario in
 * its constructor. ObterCategorias gives each code a label, and ObterSituacaoDasCategorias gives
 * the same code a debit, credit or not-informed value, so the two tables need identical key sets.
 * Every property and method builds its value anew, so callers share no state through this class.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240
{
    /// <summary>
    /// Describes the bank 653 statement layout and its entry categories; the category codes are
    /// keyed by three-character strings.
    /// </summary>
    public class ExtratoCnab240IndusvalLayout : ILayoutDeExtrato, ILayoutBancario
    {
        /// <summary>
        /// The leading 653 matches the only entry in CodigosDeBanco, so the two stay consistent
        /// only if they are edited together.
        /// </summary>
        public string CodigoDoLayout => "653_EXT_240";
        public string DescricaoDoLayout => "Extrato cnab 240 Banco Voiter";
        /// <summary>
        /// A new list is built on every read, so changing the returned list has no effect on the
        /// layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "653" };
        /// <summary>
        /// Holds the single country code BR, and a new one-item list is built on every read.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// The type is exposed as an int converted from the statement member of
        /// EnumTipoLayoutGenerico, and it is recomputed on every read.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();
        /// <summary>
        /// Maps each category code to its label. The labels are padded to 20 characters, so callers
        /// that compare them must keep or trim that padding. A new dictionary is built on every
        /// call.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Codes in the 100s are debit categories and codes in the 200s are credits, which
            // matches the debit and credit table below.
            var categoriasDeLancamento = new Dictionary<string, string>
            {

                { "000", "Não informado       " },
                { "101", "Cheques             " },
                { "102", "Encargos            " },
                { "103", "Estornos            " },
                { "104", "Avisos              " },
                { "105", "Tarifas             " },
                { "106", "Aplicação           " },
                { "107", "Emprestimo          " },
                { "108", "Cambio              " },
                { "109", "CPMF                " },
                { "110", "IOF                 " },
                { "111", "IR                  " },
                { "112", "Pagamentos          " },
                { "113", "Salários            " },
                { "114", "Saque               " },
                { "115", "Ações               " },
                { "116", "Seguro              " },
                { "117", "TEF                 " },
                { "118", "Devolução           " },
                { "119", "Devolução de Cheque " },
                { "120", "TED/PIX             " },
                { "121", "Desconto Dup        " },

                { "201", "Depósitos           " },
                { "202", "Cobrança            " },
                { "203", "Devolução de Cheques" },
                { "204", "Estornos            " },
                { "205", "Avisos              " },
                { "206", "Resgate             " },
                { "207", "Emprestimo          " },
                { "208", "Cambio              " },
                { "209", "TED/PIX             " },
                { "210", "Ações               " },
                { "211", "Dividendos          " },
                { "212", "Seguro              " },
                { "213", "TEF                 " },
                { "214", "Depósito            " },
                { "215", "Devolução           " },
                { "223", "PIX QR CODE         " }
            };
            // Labels are not unique. For example, "Estornos" belongs to both 103 and 204, and
            // "TED/PIX" to both 120 and 209, so a label alone cannot give back its code. Keys 216
            // to 222 are absent, so the indexer throws KeyNotFoundException for them while
            // TryGetValue returns false.
            return categoriasDeLancamento;
        }

        /// <summary>
        /// Maps each category code to debit, credit or not informed.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Holds the same 38 keys as ObterCategorias: 000 is not informed, the 21 codes 101 to
            // 121 are debits, and the 15 codes 201 to 215 plus 223 are credits. A code added to
            // one table but not the other will be found by one lookup and missing from the other.
            var categoriasDeLancamento = new Dictionary<string, int>
            {

                { "000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                { "101", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "102", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "103", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "104", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "105", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "106", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "107", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "108", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "109", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "110", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "111", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "112", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "113", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "114", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "115", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "116", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "117", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "118", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "119", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "120", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "121", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },

                { "201", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "202", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "203", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "204", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "205", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "206", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "207", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "208", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "209", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "210", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "211", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "212", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "213", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "214", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "215", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "223", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
            };
            // The shown statement reader sets each entry's debit or credit from the entry's own
            // type field, not from this table, so changing a value here does not alter those
            // transactions.
            return categoriasDeLancamento;
        }

    }
}

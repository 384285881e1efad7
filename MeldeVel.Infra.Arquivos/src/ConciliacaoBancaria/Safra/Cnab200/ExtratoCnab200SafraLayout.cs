/*
 * Describes the Safra CNAB 200 statement layout to the conciliation code. It gives a fixed code
 * and description, bank code 422, country BR and the statement layout type. It also gives two
 * tables keyed by the same category codes: one maps each code to a label and the other to a
 * debit-or-credit enum value as an int.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200
{
    public class ExtratoCnab200SafraLayout : ILayoutDeExtrato, ILayoutBancario
    {
        public string CodigoDoLayout => "422_EXT_200";
        public string DescricaoDoLayout => "Extrato Cnab 200 Safra";
        /// <summary>
        /// Each read builds a new list, so a caller that changes it does not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "422" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        public Dictionary<string, string> ObterCategorias()
        {
            return new Dictionary<string, string>
            {
                ["0"] = "Não informado",
                ["101"] = "Crédito                                ",
                ["201"] = "Débito                               ",
            };
        }

        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            return new Dictionary<string, int>
            {
                ["0"] = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>(),
                ["101"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["201"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
            };
        }
    }
}

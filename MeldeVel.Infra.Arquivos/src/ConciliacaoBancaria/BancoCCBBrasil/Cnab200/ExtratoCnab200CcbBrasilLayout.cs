/*
 * Describes the CCB Brasil CNAB 200 statement layout: its code, description, bank code 320,
 * country BR and layout type. It also gives two dictionaries keyed by the same three-digit
 * category codes. The reader in this folder uses ObterSituacaoDasCategorias to turn each entry's
 * category into a debit, credit or not-informed value.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200
{
    public class ExtratoCnab200CcbBrasilLayout : ILayoutDeExtrato, ILayoutBancario
    {
        public string CodigoDoLayout => "320_EXT_200";

        public string DescricaoDoLayout => "Extrato Cnab 200 Banco CCB Brasil";

        /// <summary>
        /// Expression-bodied, so each read builds a new list, and changes made to a returned list
        /// are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "320" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Descriptions are padded with trailing spaces, and the keys must stay in step with
        /// ObterSituacaoDasCategorias.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            var dicionarioDeCategorias = new Dictionary<string, string>
            {
                ["000"] = "Não informado                    ",
                ["100"] = "DÉBITO                           ",
                ["200"] = "CREDITO                          ",
            };

            return dicionarioDeCategorias;
        }

        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            var dicionarioSituacaoDasCategorias = new Dictionary<string, int>
            {
                ["000"] = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>(),
                ["100"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["200"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>()
            };

            return dicionarioSituacaoDasCategorias;
        }

    }
}

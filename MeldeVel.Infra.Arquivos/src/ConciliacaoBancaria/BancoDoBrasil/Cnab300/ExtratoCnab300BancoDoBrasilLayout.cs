/*
 * Describes the Banco do Brasil Cnab 300 statement layout through the generic statement-layout
 * contract. It supplies fixed identifiers, bank code 001, country BR, a layout-type number taken
 * from the enum, and one category, 00046, with its description and its debit/credit situation.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300
{
    public class ExtratoCnab300BancoDoBrasilLayout : ILayoutDeExtrato
    {
        public string CodigoDoLayout => "001_EXT_300";
        public string DescricaoDoLayout => "Extrato Cnab 300 Banco do Brasil";
        /// <summary>
        /// Each access to these list properties builds a new list, so changes a caller makes to one
        /// are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "001" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        public Dictionary<string, string> ObterCategorias()
        {
            var lista222 = new Dictionary<string, string>
            {
                //Categoria, Descrição
                {"00046","BB Renda Fixa LP Corporate"}
            };

            return lista222;
        }

        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // The keys must match those of ObterCategorias; category 00046 maps to NaoInformado,
            // so neither debit nor credit is fixed for it.
            var lista222 = new Dictionary<string, int>
            {
                {"00046", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()}
            };

            return lista222;
        }
    } 
}

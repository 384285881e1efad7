using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Chase.Registros
{
    /// <summary>
    ///     Extrato de contas Chase Bank
    /// </summary>
    public class ExtratoChaseBankLayout : ILayoutDeExtrato
    {
        /// <summary>
        ///  Código do layout
        /// </summary>
        public string CodigoDoLayout => "10002_EXT_CHASE";

        /// <summary>
        ///     Descrição do layout
        /// </summary>
        public string DescricaoDoLayout => "Extrato Chase Bank";

        /// <summary>
        ///     Obtém os códigos de Banco aceitos por este layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "10002" };

        /// <summary>
        ///     Obtém os países aceitos por este layout de parceiro de negócio.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        ///     TIpo do Layout de Negócio
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        ///     Obtém as categorias do Extrato 
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterCategorias()
        {
            // The keys are the transaction-type values found in the first column of the file. They
            // must match the keys in ObterSituacaoDasCategorias.
            var categorias = new Dictionary<string, string>
            {
                { "DEBIT", "Debito" },
                { "CREDIT", "Cretido" },
                { "DSLIP", "Cheques" },
                { "CHECK", "Cheques" }
               
            };

            return categorias;
        }

        /// <summary>
        /// Maps each category key to debit or credit. Both check types count as debits.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            var categorias = new Dictionary<string, int>
            {
                { "DEBIT", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "CREDIT", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "DSLIP", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "CHECK", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() }

            };

            return categorias;
        }
    }
}

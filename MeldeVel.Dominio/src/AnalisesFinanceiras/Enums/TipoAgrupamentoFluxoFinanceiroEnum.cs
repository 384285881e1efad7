/*
 * Grouping kinds for a cash flow; values -3 to -1 name balance rows, 0 means not informed, and 1
 * to 6 name grouping dimensions.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    public enum TipoAgrupamentoFluxoFinanceiroEnum
    {
        /// <summary>
        /// The values run from -3 up to -1, so code that accepts only positive values takes just
        /// the grouping dimensions and leaves these balance rows out.
        /// </summary>
        [Description("Saldo Inicial Caixa")]
        SaldoInicial = -3,

        [Description("Saldo Operacional")]
        SaldoOperacional = -2,

        [Description("Saldo Caixa")]
        SaldoCaixa = -1,

        /// <summary>
        /// Zero is the default for an unset field, so an unassigned grouping reads as NaoInformado.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado = 0,
        
        [Description("Tipo Movimento (Entradas ou Saídas)")]
        TipoMovimento = 1,

        [Description("Filial")]
        Filial = 2,

        [Description("Categoria Financeira")]
        CategoriaFinanceira = 3,
        
        [Description("Item Fluxo de Caixa")]
        ItemFluxoDeCaixa = 4,

        [Description("Projeto")]
        Projeto = 5,

        [Description("Parceiro")]
        Parceiro = 6
    }
}

/*
 * Column data types for a selection list; names after ft_Boolean are aliases that reuse an ft_
 * value instead of adding new ones, so code switching on the value treats them as that base type.
 */
namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    /// <summary>
    /// Column data types in a selection list; ft_NotDefined (0) is the unset default.
    /// </summary>
    public enum TipoDaColuna
    {
        ft_NotDefined = 0,
        ft_AlphaNumeric = 1,
        ft_Integer = 2,
        ft_Text = 3,
        ft_Date = 4,
        ft_Float = 5,
        ft_ShortNumber = 6,
        ft_Quantity = 7,
        ft_Price = 8,
        ft_Rate = 9,
        ft_Measure = 10,
        ft_Sum = 11,
        ft_Percent = 12,
        ft_Boolean = 13,
        Texto = ft_AlphaNumeric,
        Codigo = ft_AlphaNumeric,
        Enum = ft_AlphaNumeric,
        InteiroCaixaBaixa = ft_AlphaNumeric,
        CampoDePesquisaPadraoFlex = ft_AlphaNumeric,
        /// <summary>
        /// CampoCoringa is 0, the same as an unset field, so the two cannot be told apart.
        /// </summary>
        CampoCoringa = ft_NotDefined,
        TextoLongo = ft_Text,
        Inteiro = ft_Integer,
        Long = ft_Integer,
        Numero = ft_Integer,
        Short = ft_ShortNumber,
        Decimal = ft_Float,
        DecimalPorcentagem = ft_Percent,
        Date = ft_Date,
        Booleano = ft_Boolean,
        CheckBox = ft_Boolean
    }
}

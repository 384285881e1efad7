/*
 * Comparison operators for selection-list conditions; every other name is an alias.
 */
namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    public enum CondicaoOperacaoEnum
    {
        IgualA = 1,
        QueContenha = 2,
        DiferenteDe = 3,
        Igual = IgualA,
        IGUAL = IgualA,
        EhIgualA = IgualA,
        OperadorIgual = IgualA,
        CondicaoOperacaoEnum_IGUALDADE = IgualA,
        /// <summary>
        /// E, And and ComAnd all equal IgualA, value 1; Like equals QueContenha.
        /// </summary>
        E = IgualA,
        And = IgualA,
        ComAnd = IgualA,
        Like = QueContenha
    }
}

/*
 * How query conditions combine: None (the default 0), And, or Or.
 */
namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    public enum CriterioConsultaEnum
    {
        None = 0,
        And = 1,
        Or = 2
    }
}

using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraCustodiaDeChequeRetornoPorData : IFiltraCustodiaDeChequeRetorno, IFiltroPorPeriodo
    {
    }
}

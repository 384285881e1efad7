using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros
{
    /// <summary>
    /// Period filter on the remessa date; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraCustodiaDeChequeRemessaPorData : IFiltraCustodiaDeChequeRemessa, IFiltroPorPeriodo
    {
    }
}

/*
 * Binds TipoAgrupamentoFluxoFinanceiroEnum to the shared BaseParaEnumerador base; it adds no
 * members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    public class TipoAgrupamentoFluxoFinanceiro : BaseParaEnumerador<TipoAgrupamentoFluxoFinanceiroEnum>
    {
    }
}

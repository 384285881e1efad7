using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    /// <summary>
    /// Option list over TipoPeriodoAdminEnum values, for the remittance period of a layout.
    /// </summary>
    public class TipoPeriodoEnum : BaseParaEnumerador<TipoPeriodoAdminEnum>
    {
    }
}

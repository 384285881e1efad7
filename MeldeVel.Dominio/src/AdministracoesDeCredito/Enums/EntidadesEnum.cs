/*
 * Option list over the EntidadeAdminEnum values that select an agreement's entity.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    public class EntidadesEnum : BaseParaEnumerador<EntidadeAdminEnum>
    {
    }
}

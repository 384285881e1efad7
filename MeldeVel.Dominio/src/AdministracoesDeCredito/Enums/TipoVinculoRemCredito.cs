/*
 * Option list over the TipoVinculoRemCreditoEnum values, with members and behaviour coming
 * entirely from BaseParaEnumerador.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    public class TipoVinculoRemCredito : BaseParaEnumerador<TipoVinculoRemCreditoEnum>
    {
    }
}

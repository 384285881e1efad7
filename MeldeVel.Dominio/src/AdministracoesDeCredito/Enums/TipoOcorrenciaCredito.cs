/*
 * Option list over the TipoOcorrenciaCreditoEnum values, with all behaviour coming from
 * BaseParaEnumerador.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    public class TipoOcorrenciaCredito : BaseParaEnumerador<TipoOcorrenciaCreditoEnum>
    {
    }
}

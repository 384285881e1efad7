/*
 * Option list over the TipoRiscoCreditoEnum values, with members and behaviour coming entirely
 * from BaseParaEnumerador.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    public class TipoRiscoCredito : BaseParaEnumerador<TipoRiscoCreditoEnum>
    {
    }
}

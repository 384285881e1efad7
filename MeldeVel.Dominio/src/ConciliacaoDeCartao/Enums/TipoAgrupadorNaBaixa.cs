/*
 * Binds BaseParaEnumerador to TipoAgrupadorNaBaixaEnum and adds no members of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Enums
{
    public class TipoAgrupadorNaBaixa : BaseParaEnumerador<TipoAgrupadorNaBaixaEnum>
    {
    }
}

/*
 * Binds BaseParaEnumerador to TipoDeMovimentoCartaoEnum and adds nothing else.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Enums
{
    public class TipoDeMovimentoCartao : BaseParaEnumerador<TipoDeMovimentoCartaoEnum>
    {
    }
}

/*
 * Empty subclass that binds the generic enumerator base to RemessaVendaCartaoStatusEnum; all
 * behaviour is inherited.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda
{
    public class RemessaVendaCartaoStatus : BaseParaEnumerador<RemessaVendaCartaoStatusEnum>
    {

    }

}

/*
 * Closes BaseParaEnumerador over TipoDeProcessamentoEnum from the card-conciliation enums
 * namespace, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class TipoProtestoNegativacao : BaseParaEnumerador<TipoDeProcessamentoEnum>
    {
    }
}

/*
 * Wraps TipoDeEnderecoEnum through BaseParaEnumerador and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.TiposDeEndereco
{
    public class TipoEndereco: BaseParaEnumerador<TipoDeEnderecoEnum>
    {

    }
}

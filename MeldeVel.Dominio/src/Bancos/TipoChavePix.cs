/*
 * Wraps TipoChavePixEnum in the shared enumerator base and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Bancos
{
    public class TipoChavePix : BaseParaEnumerador<TipoChavePixEnum>
    {
    }
}

/*
 * Closes BaseParaEnumerador over TipoIdentificadorDebitoEnum, adding no members of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class TipoIndentificadorDebito : BaseParaEnumerador<TipoIdentificadorDebitoEnum>
    {
    }
}

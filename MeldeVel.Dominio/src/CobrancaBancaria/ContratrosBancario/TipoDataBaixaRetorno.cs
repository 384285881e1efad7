/*
 * Closes BaseParaEnumerador over TipoDataBaixaRetornoEnum, adding no members of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class TipoDataBaixaRetorno : BaseParaEnumerador<TipoDataBaixaRetornoEnum>
    {
    }
}

/*
 * Closes BaseParaEnumerador over TipoContabilizacaoDespesaCartorioEnum and adds no members of its
 * own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{   
    public class TipoContabilizacaoDespesaCartorio : BaseParaEnumerador<TipoContabilizacaoDespesaCartorioEnum>
    {
    }
}

/*
 * Wraps CodigoMovimentoDebitoCcEnum in the shared BaseParaEnumerador base and adds no members of
 * its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
    public class CodigoMovimentoDebitoCc : BaseParaEnumerador<CodigoMovimentoDebitoCcEnum>
    {
    }
}

/*
 * Status type for standalone boletos, built on the shared enumerator base class.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    public class StatusBoletoAvulso : BaseParaEnumerador<StatusBoletoAvulsoEnum>
    {
        public StatusBoletoAvulso()
        {
        }
    }
}

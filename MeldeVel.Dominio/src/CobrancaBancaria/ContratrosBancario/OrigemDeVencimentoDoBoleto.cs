/*
 * Wraps the enum for where a boleto's due date comes from and adds three equality predicates on
 * it.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class OrigemDeVencimentoDoBoleto : BaseParaEnumerador<OrigemDeVencimentoDoBoletoEnum>
    {
    }

    public static class OrigemDeVencimentoDoBoletoExtensoes
    {
        public static bool EhDataDaGeradaoDoBoleto(this OrigemDeVencimentoDoBoletoEnum dueDateBoeMode)
        {
            return dueDateBoeMode == OrigemDeVencimentoDoBoletoEnum.DataDaGeracaoDoBoleto;
        }


        public static bool EhCampoDeUsuarioDaParcela(this OrigemDeVencimentoDoBoletoEnum dueDateBoeMode)
        {
            return dueDateBoeMode == OrigemDeVencimentoDoBoletoEnum.CampoDeUsuarioDaParcela;
        }

        /// <summary>
        /// Returns true only for the member DecidirNaGeracaoDoBoletoAtrasado. The method name
        /// leaves out the Atrasado suffix, so search by the member when tracing callers.
        /// </summary>
        public static bool DecidirNaGeracaoDoBoleto(this OrigemDeVencimentoDoBoletoEnum dueDateBoeMode)
        {
            return dueDateBoeMode == OrigemDeVencimentoDoBoletoEnum.DecidirNaGeracaoDoBoletoAtrasado;
        }
    }
}

/*
 * Error reply read from the payment API, with a type, parameter name and message, optionally
 * containing nested errors of the same shape.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1.Retornos
{
    public class RetornoErroBradescoPagarMeApiV1
    {
        public RetornoErroBradescoPagarMeApiV1()
        {
            // Starts empty so the Any() and ForEach handling works when errors is never set.
            errors = new List<RetornoErroBradescoPagarMeApiV1>();
        }
        public string type { get; set; }
        public string parameter_name { get; set; }
        public string message { get; set; }
        public List<RetornoErroBradescoPagarMeApiV1> errors { get; set; }
    }
}

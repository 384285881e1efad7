/*
 * Holds an error payload with two alternative sets of fields, code/message/details and
 * codigo/mensagem/mensagemDesenvolvedor, plus a list of per-field validation errors; whichever set
 * a response omits stays null.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33.Retornos
{
    public class ErroBradescoApiV33
    {
        public string code { get; set; }
        public string message { get; set; }
        public string details { get; set; }

        public string codigo { get; set; }
        public string mensagem { get; set; }
        public string mensagemDesenvolvedor { get; set; }
        public List<ErroRegistroBradescoV33> errosValidacao { get; set; }
    }
}

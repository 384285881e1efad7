/*
 * Holds a Bradesco API error reply: status, message and per-field errors; lowercase names match
 * keys spelled exactly so.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV20BP.Retornos
{
    public class ErroBradescoApi20BC
    {
        public string status { get; set; }
        public string errorMessage { get; set; }
        public List<ErroRegistroBradesco20BC> errors { get; set; }
    }
}

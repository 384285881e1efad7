/*
 * Holds one per-field error, a field name and its message, listed in ErroBradescoApi20BC.errors.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV20BP.Retornos
{
    public class ErroRegistroBradesco20BC
    {
        public string field { get; set; }
        
        public string message { get; set; }
    }
}

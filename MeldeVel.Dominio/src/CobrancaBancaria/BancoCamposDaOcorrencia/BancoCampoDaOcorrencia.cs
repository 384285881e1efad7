/*
 * Links a bank's field name to an occurrence field for one bank code.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia
{
    public class BancoCampoDaOcorrencia
    {
        public int Id { get; set; }
        public string BancoCodigo { get; set; }
        public string CampoDoBanco { get; set; }
        public string CampoDaOcorrencia { get; set; }
    }
}

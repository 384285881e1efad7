/*
 * Holds one description and value pair tied to a bank contract through ContratoCodigo.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioCampoCustomizado
    {
        public int Codigo { get; set; }
        public int ContratoCodigo { get; set; }
        public string Descricao { get; set; }
        public string Valor { get; set; }
    }
}

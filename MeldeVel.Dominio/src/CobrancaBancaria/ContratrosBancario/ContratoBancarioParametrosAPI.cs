/*
 * Stores one Nome and Valor pair tied to a bank contract through ContratoCodigo.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioParametrosAPI
    {
        public int Codigo { get; set; }
        public int ContratoCodigo { get; set; }
        public string Nome { get; set; }
        public string Valor { get; set; }
    }

}

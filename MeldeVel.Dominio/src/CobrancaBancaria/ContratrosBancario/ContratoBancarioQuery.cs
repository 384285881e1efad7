/*
 * Keeps one query for a contract under a data source name, with a Habilitada flag stored beside
 * it.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioQuery
    {
        public int Codigo { get; set; }
        public int ContratoCodigo { get; set; }
        public string NomeDataSource { get; set; }
        public string Query { get; set; }
        public bool Habilitada { get; set; }
    }
}

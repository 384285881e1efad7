/*
 * Plain record for one card brand of an operator, linking consolidator and operator codes to a
 * brand code, description and external code.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras
{
    public class BandeiraDaOperadora
    {
        public int Id { get; set; }

        public string ConsolidadorCodigo { get; set; }
        public string OperadoraCodigo { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string CodigoExterno { get; set; }
    }
}

/*
 * Carries one remessa action set up for a bank contract. It holds the occurrence code and name, an
 * integer status, and boolean flags for which title changes, automatic processing or protest
 * inclusion the action allows. It has no logic.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioAcoesDaRemessa
    {
        public int Codigo { get; set; }
        public int ContratoCodigo { get; set; }
        public string OcorrenciaCodigo { get; set; }
        public string OcorrrenciaNome { get; set; }
        public int Status { get; set; }
        public bool AlteraVencimento { get; set; }
        public bool AlteraCampo { get; set; }
        public bool AlteraDesconto { get; set; }
        public bool AlteraAbatimento { get; set; }
        public bool ProcessamentoAutomatico { get; set; }
        public bool InclusaoDeProtestoNegativacao { get; set; }
    }
}

/*
 * Plain data holder that links a partner, by code and name, to a protest instruction id within a
 * contract and a company.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto
{
    public class InstrucaoDeProtestoDoParceiro
    {
        public int Codigo { get; set; }
        public int ContratoId { get; set; }
        public int EmpresaId { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public int InstrucaoProtestoId { get; set; }
    }
}

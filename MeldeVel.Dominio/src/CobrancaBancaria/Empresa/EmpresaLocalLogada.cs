/*
 * Holds the logged-in local company's code, database name and branch code behind two interfaces.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public class EmpresaLocalLogada : IEmpresaLocalLogada, IEmpresa
    {
        public int Codigo { get; set; }
        public string BancoDeDados { get; set; }
        public int CodigoDaFilial { get; set; }
    }

}

/*
 * Holds the logged-in company's database, name and branch code for IEmpresaLogada.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Service.Configuration
{
    public class EmpresaLogada : IEmpresaLogada
    {
        public string CompanyDb { get; set; }
        public string NomeDaEmpresa { get; set; }
        /// <summary>
        /// There is no setter or initializer, so this always reads false.
        /// </summary>
        public bool TemFilial { get; }
        public int CodigoDaFilial { get; set; }
    }
}

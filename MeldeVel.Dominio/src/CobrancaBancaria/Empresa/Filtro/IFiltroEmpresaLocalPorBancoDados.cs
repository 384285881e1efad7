using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    /// <summary>
    /// Filter that keeps the companies of one database name.
    /// </summary>
    public interface IFiltroEmpresaLocalPorBancoDados : IFiltroEmpresaLocal
    {
        /// <summary>
        /// Filtro por banco de dados.
        /// </summary>
        string BancoDeDados { get; set; }
        
    }
}

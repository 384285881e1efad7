namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    /// <summary>
    /// Filter on the flag that says whether the service is enabled.
    /// </summary>
    public interface IFiltroEmpresaLocalPorServicoHabilitado : IFiltroEmpresaLocal
    {
        /// <summary>
        /// Filtro da tabela CADINTEGRACAO
        /// </summary>
        bool ServicoHabilitado { get; set; }
    }
}

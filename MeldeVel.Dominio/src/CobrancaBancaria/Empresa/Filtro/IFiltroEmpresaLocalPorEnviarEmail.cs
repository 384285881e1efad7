using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro
{
    /// <summary>
    /// Filter on the flag for sending the boleto, DANFE and XML by e-mail.
    /// </summary>
    public interface IFiltroEmpresaLocalPorEnviarEmail : IFiltroEmpresaLocal
    {
        /// <summary>
        /// Filtro por envia email.
        /// </summary>
        bool EnviarBoletoDanfeXml { get; set; }
    }
}

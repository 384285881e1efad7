/*
 * Persistence contract for EmpresaLocalCertificado records, read by their own code or by company
 * code, and loaded as an X509 certificate object.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public interface ITodasAsEmpresaLocalCertificado
    {
        EmpresaLocalCertificado ObterPor(int codigo);
        List<EmpresaLocalCertificado> ObterTodosPor(int empresaCodigo);
        void Incluir(EmpresaLocalCertificado empresaCertificado);
        void Atualizar(EmpresaLocalCertificado empresaCertificado);
        /// <summary>
        /// Removal takes a list, while inclusion and update take one record per call.
        /// </summary>
        void Remover(List<EmpresaLocalCertificado> empresaCertificados);
        
        /// <summary>
        /// Usar LegacyX509Certificate2 caso esteja usando .NET abaixo de 4.7
        /// </summary>
        object CarregarX509Certificado(EmpresaLocalCertificado empresaCertificado);
    }
}

/*
 * Declares the certificate service: saving, removing a list, reading all certificates, by code or
 * by branch, and loading an X509 certificate for a Certificado.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Dominio.ParametroGerais.Certificados
{
    public interface IServicoCertificado
    {
        void Salvar(Certificado certificado);
        void RemoverPor(List<Certificado> certificados);
        List<Certificado> ObterTodos(bool preencherCombos = false);
        Certificado ObterPor(int codigo);
        List<Certificado> ObterTodosPor(int codigoFilial, bool preencherCombos = false);
        /// <summary>
        /// The result is typed as object, so callers cast it to the certificate type they need.
        /// </summary>
        object CarregarX509Certificado(Certificado certificado);
    }
}

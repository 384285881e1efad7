/*
 * Declares the certificate repository, with updates for one certificate or a list and a read of
 * the last certificate. It has two loaders of the X509 certificate, one of which works in memory.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Dominio.ParametroGerais.Certificados
{
    public interface ITodosOsCertificado
    {
        Certificado ObterPor(int codigo);
        Certificado ObterUltimo();
        List<Certificado> ObterTodosPor(int codigoFilial);
        List<Certificado> ObterTodos();
        void Incluir(Certificado certificado);
        void Atualizar(Certificado certificado);
        void Atualizar(List<Certificado> certificados);
        void Remover(List<Certificado> certificados);
        object CarregarX509Certificado(Certificado certificado);
        object CarregarX509CertificadoEmMemoria(Certificado certificado);
    }
}

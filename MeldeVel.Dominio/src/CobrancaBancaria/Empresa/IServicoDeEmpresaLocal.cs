using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    /// <summary>
    /// Serviço de domínio para operações de <see cref="EmpresaLocal"/>
    /// <para>Usualmente responsável pela execução de regras de validação e regras de negócio</para>
    /// <para>O serviço NÃO deve ser exposto para a camada de apresentação diretamente, para isto crie um serviço de aplicação e utilize-o através da camada de tela</para>
    /// </summary>
    public interface IServicoDeEmpresaLocal
    {
        /// <summary>
        /// Loads the single company with this code.
        /// </summary>
        EmpresaLocal ObterPor(int codigo);
        
        /// <summary>
        /// Loads the companies whose codes are in the list; one call for many codes instead of one
        /// call per code.
        /// </summary>
        List<EmpresaLocal> ObterPor(List<int> codigos);

        /// <summary>
        /// Loads every company registered under the given database name.
        /// </summary>
        List<EmpresaLocal> ObterPor(string bancoDeDados);

        /// <summary>
        /// Loads the companies that match the given filter.
        /// </summary>
        List<EmpresaLocal> ObterPor(FiltroEmpresaLocal filtro);

        List<EmpresaLocal> ObterTodas();
        

        /// <summary>
        /// Saves a batch of companies; the single-company overload below takes one record.
        /// </summary>
        void Salvar(List<EmpresaLocal> empresasLocal);

        void Salvar(EmpresaLocal empresasLocal); 

        /// <summary>
        /// Returns the companies selected by their NFe or NFSe settings, so either one is enough to
        /// be included.
        /// </summary>
        List<EmpresaLocal> ObterTodasPorTaxNfeOuTaxNfse();
        

        /// <summary>
        /// Returns the company for this database and branch; the name says it throws instead of
        /// returning null when none is found.
        /// </summary>
        EmpresaLocal ObterEmpresaOuExcessao(string bancoDeDados, int filialId);


        /// <summary>
        /// - lista todos projetos codigos, pela lista de projetos passados por parametro
        /// </summary>
        List<EmpresaEmailPorProjeto> ObterEmailsPorProjeto(string bancoDeDados, List<string> projetos);

        /// <summary>
        /// Same lookup by database only, without the branch.
        /// </summary>
        EmpresaLocal ObterEmpresaOuExcessao(string bancoDeDados);
        
        /// <summary>
        /// Lists the certificates linked to the company currently selected.
        /// </summary>
        List<Certificado> ObterCertificadosPor(EmpresaLocal linhaSelecionada);

        /// <summary>
        /// Unlinks these certificates from their company.
        /// </summary>
        void RemoverVincularCertificadoEmpresa(List<Certificado> certificados);

        void SalvarCertificado(Certificado Certificado);

        void RemoverCertificado(Certificado certificado);

        /// <summary>
        /// Checks whether the NFe feature is installed; callers can test this before using NFe
        /// data.
        /// </summary>
        bool AhNFeEstaInstalada();

        /// <summary>
        /// Checks whether the NFSe feature is installed, separately from NFe.
        /// </summary>
        bool AhNFSeEstaInstalada();

        /// <summary>
        /// Imports a batch of companies; kept apart from Salvar.
        /// </summary>
        void Importar(List<EmpresaLocal> empresas);

        /// <summary>
        /// Updates only the WhatsApp API token of this company.
        /// </summary>
        void AtualizarTokenApiWhatsApp(EmpresaLocal empresaLocal);

        /// <summary>
        /// Updates the CCC database setting of each company in the list.
        /// </summary>
        void AtualizarBancoDeDadosCCC(List<EmpresaLocal> empresasLocal);
    }
}

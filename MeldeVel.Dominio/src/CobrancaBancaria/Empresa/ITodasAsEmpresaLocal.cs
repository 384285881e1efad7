using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="EmpresaLocal"/>
    /// <para>Usualmente responsável pelo acesso ao mecanismo de persistência e manipulação de <see cref="EmpresaLocal"/></para>
    /// </summary>
    public interface ITodasAsEmpresaLocal
    {
        /// <summary>
        /// Looks up a company by its id.
        /// </summary>
        EmpresaLocal ObterPor(int id);

        List<EmpresaLocal> ObterTodas();

        /// <summary>
        /// Each filter adds a condition to the query, so more filters give a narrower result.
        /// </summary>
        List<EmpresaLocal> ObterPor(params IFiltroEmpresaLocal[] filtros);

        /// <summary>
        /// Incluir, Atualizar and Remover all work on a whole list at once.
        /// </summary>
        void Incluir(List<EmpresaLocal> empresas);

        void Atualizar(List<EmpresaLocal> empresas);

        void Remover(List<EmpresaLocal> empresas);
     
        /// <summary>
        /// Selects companies by their NFe or NFSe setting.
        /// </summary>
        List<EmpresaLocal> ObterTodasPorTaxNfeOuTaxNfse();

        /// <summary>
        /// Writes only the WhatsApp token field.
        /// </summary>
        void AtualizarTokenApiWhatsApp(EmpresaLocal empresaLocal);
    }
}

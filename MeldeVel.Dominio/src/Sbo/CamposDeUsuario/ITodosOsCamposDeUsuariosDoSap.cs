/*
 * Declares inspection and creation of user fields and user tables. Reads take the logged company,
 * `IEmpresaLogada`, or `IEmpresaLocal`, while writes take an optional concrete `EmpresaLocal`.
 * Callers can therefore check with `ExisteCampo` or `ExisteTabelaDeUsuario` before they create
 * anything.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Dominio.Sbo.CamposDeUsuario
{
    public interface ITodosOsCamposDeUsuariosDoSap
    {
        List<CampoDeUsuarioDoSap> ObterTodos(IEmpresaLogada empresa, params string[] tabelas);
        bool ExisteCampo(IEmpresaLogada empresa, string tabela, string nomeDoCampo);
        bool ExisteCampos(IEmpresaLocal empresaLocal, CampoDeUsuarioDoSap camposDeUsuarioDoSap);
        /// <summary>
        /// Because the optional company comes before the `params` array, a call that passes fields
        /// must first pass a company or null positionally, as in `Incluir(null, campo)`.
        /// </summary>
        void Incluir(EmpresaLocal empresaLocal = null, params CampoDeUsuarioDoSap[] camposDeUsuarioDoSap);
        void CriarTabelaUsuario(string nomeDaTabela, string descricaoDaTabela, EmpresaLocal empresaLocal = null);
        bool ExisteTabelaDeUsuario(string nomeDaTabela, EmpresaLocal empresaLocal = null);
    }
}

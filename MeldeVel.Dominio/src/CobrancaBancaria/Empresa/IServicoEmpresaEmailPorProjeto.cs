/*
 * Service contract for reading EmpresaEmailPorProjeto entries by database and project or all at
 * once, and saving them per database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public interface IServicoEmpresaEmailPorProjeto
    {
        List<EmpresaEmailPorProjeto> ObterPor(string bancoDeDados, string projeto);

        List<EmpresaEmailPorProjeto> ObterTodos();

        void Salvar(string bancoDeDados,Dictionary<string, List<EmpresaEmailPorProjeto>> emailsPorProjeto);

    }
}

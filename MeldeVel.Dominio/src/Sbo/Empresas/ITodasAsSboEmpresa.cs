/*
 * Declares one read that returns all companies.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Empresas
{
    public interface ITodasAsSboEmpresa
    {
        List<SboEmpresa> ObterTodas();
    }
}

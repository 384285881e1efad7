/*
 * Declares cheque reads that also load named user fields. Both overloads take the company first
 * and end in `params` field names, for one cheque code or for a list of them.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.Cheques
{
    public interface ITodosOsSboCheque
    {
        SboCheque ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, int codigoCheque, params string[] camposDeUsuario);
        /// <summary>
        /// Passing no field names gives an empty array, not null.
        /// </summary>
        List<SboCheque> ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, List<int> codigosCheque, params string[] camposDeUsuario);
    }
}

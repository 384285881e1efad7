/*
 * One license check over a list of local companies, returning nothing.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Licenciamento
{
    public interface IValidadorDeLicenca
    {
        void ChecarLicenca(List<EmpresaLocal> empresaLocal);
    }
}

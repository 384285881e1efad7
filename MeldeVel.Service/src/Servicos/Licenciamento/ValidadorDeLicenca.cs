/*
 * Implements IValidadorDeLicenca; ChecarLicenca takes the list of EmpresaLocal entries and returns
 * without reading or changing it.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Licenciamento;

namespace MeldeVel.Service.Servicos.Licenciamento
{
    public class ValidadorDeLicenca : IValidadorDeLicenca
    {
        public void ChecarLicenca(List<EmpresaLocal> empresaLocal)
        {
            
        }
    }
}

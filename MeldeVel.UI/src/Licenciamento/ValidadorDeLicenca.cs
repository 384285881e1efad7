/*
 * Checks the license against the CNPJs of the given companies. Each CNPJ is resolved through a new
 * ServicoDeExtracaoDeDados and passed as FiscalIds to the shared LicenseService instance, with
 * hour validation on and data extraction off.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Licenciamento;
using LicenseControl.DI;
using LicenseControlLib;

namespace MeldeVel.UI.Licenciamento;

public class ValidadorDeLicenca : IValidadorDeLicenca
{
    private readonly LicenseService _licenseService = LicenseService.Instance;

    public void ChecarLicenca(List<EmpresaLocal> empresaLocal)
    {
        var servicoDeExtracao = new ServicoDeExtracaoDeDados();
        var cnpjs = empresaLocal.Select(servicoDeExtracao.ObterCnpjDaEmpresaLocal).ToList();

        var parameters = new LicenseParameters
        {
            ValidateHour = true,
            ExtractData = false,
            FiscalIds = cnpjs
        };

        _licenseService.CheckExpiration(parameters);
    }
}

/*
 * Produces the CNPJ of each local company for license checks. ObterCnpjDaEmpresaLocal looks the
 * CNPJ up in the company details when the branch code is zero and in the branch registry
 * otherwise. GetFiscalIds runs that lookup over every local company and keeps the non-empty
 * results. The three lookup services are resolved once in the constructor and shared by both
 * methods.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using log4net;
using LicenseControlLib.DataExtraction;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Licenciamento;
using LicenseControl.DI;
using LicenseControlLib;


namespace MeldeVel.UI.Licenciamento;

public class ServicoDeExtracaoDeDados : IDataExtractionService
{
    private static readonly ILog Log = LogManager.GetLogger(typeof(ServicoDeExtracaoDeDados).Name);

    private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
    private readonly IDetalhesDaEmpresa _todosOsDetalhesDaEmpresa;
    private readonly ITodasAsFiliais _todasAsFiliais;

    public ServicoDeExtracaoDeDados()
    {
        _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
        _todosOsDetalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
        _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
    }

    public string ObterCnpjDaEmpresaLocal(EmpresaLocal empresaLocal)
    {
        try
        {
            // A branch code of 0 reads the details stored for the company's database, while a code
            // such as 3 reads branch 3 of that database; a missing record yields null through ?.
            // instead of throwing.
            return (decimal) empresaLocal.CodigoDaFilial == decimal.Zero
                ? _todosOsDetalhesDaEmpresa.Obter(empresaLocal.BancoDeDados)?.Cnpj
                : _todasAsFiliais.ObterPor(empresaLocal.CodigoDaFilial, empresaLocal.BancoDeDados)?.Cnpj;
        }
        catch (Exception e)
        {
            Log.Warn($"Erro na empresa [{empresaLocal.Codigo}:{empresaLocal.NomeDaEmpresa}]", e);
            // A failed lookup is logged with the company's code and name and becomes an empty
            // string, so one bad company does not stop the rest.
            return string.Empty;
        }
    }

    public List<string> GetFiscalIds()
    {
        var empresasLocais = _servicoDeEmpresaLocal.ObterTodas();
        // Null and empty CNPJs, from missing records or failed lookups, are dropped; duplicates
        // are kept.
        return (from cnpj in empresasLocais.Select(empresaLocal => ObterCnpjDaEmpresaLocal(empresaLocal))
            where !string.IsNullOrEmpty(cnpj)
            select cnpj).ToList();
    }
}

/*
 * Query contract for the company's bank accounts. It narrows from all accounts to a country, a
 * bank within a country, a list of bank codes, or one account.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Localizacoes;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public interface ITodasAsContasBancariasDaEmpresa
    {
        List<ContaBancariaDaEmpresa> ObterTodas();
        List<ContaBancariaDaEmpresa> ObterPorPais(string codigoDoPais);
        List<ContaBancariaDaEmpresa> ObterPorBanco(string codigoDoPais, string codigoDoBanco);
        List<ContaBancariaDaEmpresa> ObterTodasPor(List<string> codigoDosBancos);
        /// <summary>
        /// ObterPorChave has two overloads: one takes country, bank and account number, and the
        /// other adds an agency number between bank and account.
        /// </summary>
        ContaBancariaDaEmpresa ObterPorChave(string codigoDoPais, string codigoDoBanco, string numeroDaConta);
        ContaBancariaDaEmpresa ObterPorChave(string codigoDoPais, string codigoDoBanco, string numeroDaAgencia, string numeroDaConta);
        /// <summary>
        /// This lookup starts from an EmpresaLocal instead of a country code.
        /// </summary>
        ContaBancariaDaEmpresa ObterPor(EmpresaLocal empresaLocalDoBoleto, string codigoDoBanco, string numeroDaConta);
    }
}

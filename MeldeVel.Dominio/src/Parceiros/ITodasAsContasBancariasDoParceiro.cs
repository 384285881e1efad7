/*
 * Declares reads of partners' bank accounts by partner code, by account codes, by bank key, or by
 * partner and bank. It also declares an insertion that returns an int.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodasAsContasBancariasDoParceiro
    {
        List<ContaBancariaDoParceiro> ObterPor(string codigoDoParceiro);
        List<ContaBancariaDoParceiro> ObterPor(List<int> codigos);
        ContaBancariaDoParceiro ObterPor(int codigo);
        List<ContaBancariaDoParceiro> ObterTodos();
        List<ContaBancariaDoParceiro> ObterPor(List<string> codigosDoParceiros, string bancoDeDados = null);
        int Incluir(ContaBancariaDoParceiro contaBancariaDoParceiro);
        /// <summary>
        /// Country, bank and account code together pick out one account, so this lookup returns a
        /// single ContaBancariaDoParceiro.
        /// </summary>
        ContaBancariaDoParceiro ObterPorChave(string paisBanco, string codigoDobanco, string codigoDaConta, string bancoDeDados = null);
        List<ContaBancariaDoParceiro> ObterPor(string codigoDoParceiro, string codigoDoBanco, string bancoDeDados = null);
    }
}

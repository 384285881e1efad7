/*
 * Declares reads of partners' addresses by partner code, optionally narrowed by address type and
 * address code, and for all partners or several of them.
 */
using MeldeVel.Dominio.TiposDeEndereco;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodosOsEnderecosDoParceiro
    {
        List<EnderecoDoParceiro> ObterPor(string codigoDoParceiro, string bancoDeDados = null);
        List<EnderecoDoParceiro> ObterPor(string codigoDoParceiro, TipoDeEnderecoEnum tipoDeEnderecoEnum, string bancoDeDados = null);
        /// <summary>
        /// Partner code, address code and type together pick out one address, so this overload
        /// returns a single EnderecoDoParceiro.
        /// </summary>
        EnderecoDoParceiro ObterPor(string codigoDoParceiro, string codigoDoEndereco, TipoDeEnderecoEnum tipoDeEnderecoEnum, string bancoDeDados = null);
        List<EnderecoDoParceiro> ObterTodosPor(string bancoDeDados = null);
        List<EnderecoDoParceiro> ObterTodosPor(List<string> codigosDosParceiros, TipoDeEnderecoEnum tipoDeEnderecoEnum, string bancoDeDados = null);
    }
}

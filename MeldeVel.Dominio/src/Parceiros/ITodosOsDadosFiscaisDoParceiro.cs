/*
 * Declares reads of partners' tax data. These cover a partner's default record, all its records,
 * and one record by address code or by address type. They also cover all records, records by CNPJ,
 * and records for several partner codes with an address type.
 */
using MeldeVel.Dominio.TiposDeEndereco;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodosOsDadosFiscaisDoParceiro
    {
        /// <summary>
        /// Returns a single record, whereas ObterPor with the same code returns a list.
        /// </summary>
        DadosFiscaisDoParceiro ObterPadraoPor(string codigoDoParceiro, string bancoDeDados = null);
        List<DadosFiscaisDoParceiro> ObterPor(string codigoDoParceiro, string bancoDeDados = null);
        DadosFiscaisDoParceiro ObterPor(string codigoDoParceiro, string codigoDoEndereco, string bancoDeDados = null);
        List<DadosFiscaisDoParceiro> ObterTodosPor(string bancoDeDados = null);
        List<DadosFiscaisDoParceiro> ObterPorCnpj(string cnpj, string bancoDeDados = null);
        List<DadosFiscaisDoParceiro> ObterTodosPor(List<string> codigosDosParceiros, TipoDeEnderecoEnum tipoDeEnderecoEnum, string bancoDeDados = null);
        DadosFiscaisDoParceiro ObterPor(string codigoDoParceiro, TipoDeEnderecoEnum tipoDeEnderecoEnum, string bancoDeDados = null);
    }
}

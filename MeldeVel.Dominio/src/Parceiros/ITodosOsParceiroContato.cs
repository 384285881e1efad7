/*
 * Declares the storage contract for partner contacts: an insert returning an int and lookups of
 * one contact or of lists, most of them taking an optional database name.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodosOsParceiroContato
    {
        int Incluir(ParceiroContato parceiroContato);
        ParceiroContato ObterPor(int codigo, string bancoDeDados = null);
        ParceiroContato ObterPor(string contatoId, string parceiroCodigo, string bancoDeDados = null);
        /// <summary>
        /// beneficiarioPagemento defaults to true, so without an argument only payment-beneficiary
        /// contacts are expected.
        /// </summary>
        List<ParceiroContato> ObterTodosPor(List<string> parceirosCodigo, bool beneficiarioPagemento = true, string bancoDeDados = null);
        List<ParceiroContato> ObterPor(List<string> parceirosCodigo, string bancoDeDados = null);
        /// <summary>
        /// Differs from the overload above only by the list's element type, so a List&lt;int&gt; of
        /// contact codes selects this one.
        /// </summary>
        List<ParceiroContato> ObterPor(List<int> codigosContatos, string bancoDeDados = null);
        List<ParceiroContato> ObterPor(params IFiltroParceiroContato[] filtros);
    }
}

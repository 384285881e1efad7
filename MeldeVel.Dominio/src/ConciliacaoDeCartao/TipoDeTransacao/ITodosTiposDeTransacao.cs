/*
 * Repository contract for TipoDeTransacaoDaOperadora. One record is found by integer id or by
 * consolidator code, operator code and code. Lists come per operator or whole, with string
 * key-value pairs per operator and batch insert and removal.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeTransacao
{
    public interface ITodosTiposDeTransacao
    {
        TipoDeTransacaoDaOperadora ObterPor(int id);
        List<TipoDeTransacaoDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora);
        List<TipoDeTransacaoDaOperadora> ObterTodos();
        List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora);
        TipoDeTransacaoDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo);
        void Incluir(List<TipoDeTransacaoDaOperadora> tiposDeTransacao);
        void Remover(List<TipoDeTransacaoDaOperadora> tiposDeTransacao);
    }
}

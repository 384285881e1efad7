/*
 * Repository contract for StatusDeCreditoDaOperadora. One status is found by integer id or by
 * consolidator code, operator code and code. Lists come whole or per operator, and string
 * key-value pairs come per operator. Insert and remove take batches, and there is no update call.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeCredito
{
    public interface ITodosStatusDeCreditoDaOperadora
    {
        StatusDeCreditoDaOperadora ObterPor(int id);
        List<StatusDeCreditoDaOperadora> ObterTodos();
        List<StatusDeCreditoDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora);
        List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora);
        StatusDeCreditoDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo);
        void Incluir(List<StatusDeCreditoDaOperadora> statusDePagamento);
        void Remover(List<StatusDeCreditoDaOperadora> statusDePagamento);
    }
}

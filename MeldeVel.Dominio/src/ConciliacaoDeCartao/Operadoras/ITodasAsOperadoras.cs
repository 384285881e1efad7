/*
 * Repository contract for OperadoraDeCartao, where an operator is found by consolidator code plus
 * its own code. Lists come per consolidator or whole, key-value pairs come per consolidator, and
 * writes go in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras
{
    public interface ITodasAsOperadoras
    {
        OperadoraDeCartao ObterPor(string consolidadorCodigo, string codigo);
        List<OperadoraDeCartao> ObterTodasPor(string consolidadorCodigo);
        List<KeyValuePair<string, string>> ObterTodasChavesDeValores(string consolidadorCodigo);
        void Incluir(List<OperadoraDeCartao> listaDeOperadoras);
        void Remover(List<OperadoraDeCartao> listaDeOperadoras);
        List<OperadoraDeCartao> ObterTodas();
        void Atualizar(List<OperadoraDeCartao> listaDeOperadoras);
    }
}

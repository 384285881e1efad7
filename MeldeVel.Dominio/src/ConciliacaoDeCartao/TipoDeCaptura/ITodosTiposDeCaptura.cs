/*
 * Repository contract for TipoDeCapturaDaOperadora. One record is found by integer id or by
 * consolidator code, operator code and code. Lists come per operator or whole, with string
 * key-value pairs per operator and batch insert and removal.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeCaptura
{
    public interface ITodosTiposDeCaptura
    {
        TipoDeCapturaDaOperadora ObterPor(int id);
        TipoDeCapturaDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo);
        List<TipoDeCapturaDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora);
        List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora);
        List<TipoDeCapturaDaOperadora> ObterTodos();
        void Incluir(List<TipoDeCapturaDaOperadora> tiposDeCaptura);
        void Remover(List<TipoDeCapturaDaOperadora> tiposDeCaptura);
    }
}

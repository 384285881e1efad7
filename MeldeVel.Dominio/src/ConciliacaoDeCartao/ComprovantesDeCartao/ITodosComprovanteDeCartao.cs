/*
 * Store for ComprovanteDeCartao records. Batch update and insert take arrays, while lookup takes a
 * list of ids and returns the matching records as a list.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;

public interface ITodosComprovanteDeCartao
{
    void Atualizar(ComprovanteDeCartao[] comprovantesDeCartao);
    void Incluir(ComprovanteDeCartao[] comprovanteDeCartao);
    List<ComprovanteDeCartao> ObterPor(List<int> comprovanteId);
}

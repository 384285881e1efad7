/*
 * Log store for card receipts. An entry is read by its own code or as the list for one receipt id,
 * and entries are written or removed in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;

public interface ITodosComprovanteDeCartaoLog
{
    ComprovanteDeCartaoLog ObterPor(int codigo);
    List<ComprovanteDeCartaoLog> ObterPorComprovante(int comprovanteId);
    List<ComprovanteDeCartaoLog> ObterTodos();
    void Incluir(List<ComprovanteDeCartaoLog> comprovanteDeCartaoLog);
    void Remover(List<ComprovanteDeCartaoLog> comprovanteDeCartaoLog);
}

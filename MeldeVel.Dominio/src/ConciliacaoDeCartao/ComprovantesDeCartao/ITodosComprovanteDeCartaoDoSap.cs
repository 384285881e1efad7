/*
 * Read-only queries for ComprovanteDeCartaoSap records: by id, by receivable account, by id list,
 * in full, or through filter objects.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;

public interface ITodosComprovanteDeCartaoDoSap
{
    ComprovanteDeCartaoSap ObterPor(int id);
    /// <summary>
    /// params accepts zero or more filters, any of the Filtro interfaces, in one call.
    /// </summary>
    List<ComprovanteDeCartaoSap> ObterPor(params IFiltroComprovanteDeCartao[] filtros);
    List<ComprovanteDeCartaoSap> ObterPorContasAReceber(int contaReceberId);
    List<ComprovanteDeCartaoSap> ObterPorComprovantesIds(List<int> comprovantesIds);
    List<ComprovanteDeCartaoSap> ObterTodas();
}

/*
 * Receipt filter by period, with range members from IFiltroPorPeriodo plus a transaction-date
 * flag.
 */
using System.Linq.Expressions;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorDataDoDocumento : IFiltroComprovanteDeCartao, IFiltroPorPeriodo
{
    bool UsarDataDaTransacao { get; set; }
}

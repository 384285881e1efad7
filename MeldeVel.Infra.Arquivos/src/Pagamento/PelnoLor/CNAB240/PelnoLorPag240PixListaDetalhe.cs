/*
 * Extension methods over an untyped array of parsed detail records pick out the records of one
 * segment class, mostly within one lot. Every method first runs the generic exact-type filter.
 * List methods keep array order, while the B and Z lookups sort by sequence number and return the
 * first record after a given sequence, or null.
 */
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Retorno;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240
{
    /// <summary>
    /// The generic filter compares exact runtime types, so instances of classes derived from T are
    /// skipped, and a null array entry throws NullReferenceException at GetType.
    /// </summary>
    public static class PelnoLorPag240PixListaDetalhe
    {
        /// <summary>
        /// Esse extensor server para ocultar toda essa lógica de filtragem dos detalhes do arquivo.
        /// dessa maneira em vez de ter isso solto no código, isso que buscar o detalhe encapsulado,
        /// </summary>
        public static List<T> BuscarDetalheSegmento<T>(this object[] listaDeDetalhesSegmento)
            => listaDeDetalhesSegmento.Where(c => c.GetType() == typeof(T))
                                      .Cast<T>()
                                      .ToList();

        /// <summary>
        /// Keeps segment J records whose LoteDeServico equals the given lot; with no match the
        /// result is an empty list, not null.
        /// </summary>
        public static List<PelnoLorPag240PixSegmentoJ> BuscaDetalheSegmentoJ(this object[] listaDeDetalhesSegmento, int loteDeServico)
            => listaDeDetalhesSegmento.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoJ>()
                                      .Where(c => c.LoteDeServico == loteDeServico)
                                      .ToList();

        public static List<PelnoLorPag240PixSegmentoA> BuscarDetalheSegmentoA(this object[] listaDeDetalhesSegmento, int loteDeServico)
            => listaDeDetalhesSegmento.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoA>()
                                      .Where(c => c.LoteDeServico == loteDeServico)
                                      .ToList();

        /// <summary>
        /// Returns the same records as BuscaDetalheSegmentoJ for the same array and lot.
        /// </summary>
        public static List<PelnoLorPag240PixSegmentoJ> ObterDetalheSegmentoJ(this object[] listaDeDetalhes, int loteDeServiço)
            => listaDeDetalhes.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoJ>()
                              .Where(c => c.LoteDeServico == loteDeServiço)
                              .ToList();

        /// <summary>
        /// The O, N1 and N2 filters likewise match the lot exactly and keep array order.
        /// </summary>
        public static List<PelnoLorPag240PixSegmentoO> ObterDetalheSegmentoO(this object[] listaDeDetalhes, int loteDeServiço)
            => listaDeDetalhes.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoO>()
                              .Where(c => c.LoteDeServico == loteDeServiço)
                              .ToList();

        public static List<PelnoLorPag240PixSegmentoN1> ObterDetalheSegmentoN1(this object[] listaDeDetalhes, int loteDeServiço)
            => listaDeDetalhes.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoN1>()
                              .Where(c => c.LoteDeServico == loteDeServiço)
                              .ToList();

        public static List<PelnoLorPag240PixSegmentoN2> ObterDetalheSegmentoN2(this object[] listaDeDetalhes, int loteDeServiço)
            => listaDeDetalhes.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoN2>()
                              .Where(c => c.LoteDeServico == loteDeServiço)
                              .ToList();

        /// <summary>
        /// Example: A at sequence 3 and B records of this lot at 2, 4 and 6 return the one at 4. If
        /// this A has no B, a later A's B in the lot is returned; null when none exceeds it.
        /// </summary>
        public static PelnoLorPag240PixSegmentoBRetorno BuscarDetalheSegmentoB(this object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoA)
            => listaDeDetalhesSegmento.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoBRetorno>()
                                      .OrderBy(c => c.NumeroSequencialDoRegistroNoLote)
                                      .FirstOrDefault(c => c.LoteDeServico == loteDeServico && c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoA);

        /// <summary>
        /// Same rule for Z: the lowest sequence above numeroDaSequencia within the lot, or null.
        /// </summary>
        public static PelnoLorPag240PixSegmentoZ BuscarDetalheSegmentoZ(this object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequencia)
            => listaDeDetalhesSegmento.BuscarDetalheSegmento<PelnoLorPag240PixSegmentoZ>()
                                      .OrderBy(c => c.NumeroSequencialDoRegistroNoLote)
                                      .FirstOrDefault(c => c.LoteDeServico == loteDeServico && c.NumeroSequencialDoRegistroNoLote > numeroDaSequencia);
    }
}

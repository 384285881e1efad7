/*
 * Picks typed detail records out of the mixed object array that holds the lines of a CNAB240
 * payment file. BuscarDetalheSegmento is the base filter by exact runtime type, and every other
 * method calls it and then keeps only records whose LoteDeServico equals the given batch number.
 * The list methods return every match of one segment kind. BuscarDetalheSegmentoB and
 * BuscarDetalheSegmentoZ instead return a single record, chosen by its sequence number relative to
 * an earlier segment.
 */
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240
{
    public static class SantanderPag240ListaDetalhe
    {
        /// <summary>
        /// Matches the exact runtime type, so a subclass of T is not returned. Array order is kept,
        /// a null element makes GetType throw, and an empty array gives an empty list.
        /// </summary>
        public static List<T> BuscarDetalheSegmento<T>(this object[] listaDeDetalhesSegmento)
        {
            return listaDeDetalhesSegmento
                .Where(c => c.GetType() == typeof(T))
                .Cast<T>()
                .ToList();
        }

        /// <summary>
        /// Keeps array order for the batch's J segments; an unknown batch number gives an empty
        /// list, not null.
        /// </summary>
        public static List<SantanderPag240SegmentoJ> BuscaDetalheSegmentoJ(this object[] listaDeDetalhesSegmento, int loteDeServico)
        {
            return listaDeDetalhesSegmento
                .BuscarDetalheSegmento<SantanderPag240SegmentoJ>()
                .Where(c => c.LoteDeServico == loteDeServico)
                .ToList();
        }

        public static List<SantanderPag240SegmentoA> BuscarDetalheSegmentoA(this object[] listaDeDetalhesSegmento, int loteDeServico)
        {
            return listaDeDetalhesSegmento
                .BuscarDetalheSegmento<SantanderPag240SegmentoA>()
                .Where(c => c.LoteDeServico == loteDeServico)
                .ToList();
        }

        /// <summary>
        /// Unlike the other list methods, this sorts the Z segments by their position in the batch,
        /// so they come back in sequence even when the array holds them out of order.
        /// </summary>
        public static List<SantanderPag240SegmentoZ> ObterDetalheSegmentoZ(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoZ>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .OrderBy(x => x.NumeroSequencialDoRegistroNoLote)
                .ToList();
        }

        public static List<SantanderPag240SegmentoO> ObterDetalheSegmentoO(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoO>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        /// <summary>
        /// This method and the ones for N2 to N7 follow the same pattern as ObterDetalheSegmentoO
        /// and return records in array order.
        /// </summary>
        public static List<SantanderPag240SegmentoN1> ObterDetalheSegmentoN1(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN1>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        public static List<SantanderPag240SegmentoN2> ObterDetalheSegmentoN2(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN2>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        public static List<SantanderPag240SegmentoN3> ObterDetalheSegmentoN3(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN3>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        public static List<SantanderPag240SegmentoN4> ObterDetalheSegmentoN4(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN4>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        public static List<SantanderPag240SegmentoN5> ObterDetalheSegmentoN5(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN5>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        public static List<SantanderPag240SegmentoN6> ObterDetalheSegmentoN6(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN6>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        public static List<SantanderPag240SegmentoN7> ObterDetalheSegmentoN7(this object[] listaDeDetalhes, int loteDeServiço)
        {
            return listaDeDetalhes.BuscarDetalheSegmento<SantanderPag240SegmentoN7>()
                .Where(c => c.LoteDeServico == loteDeServiço)
                .ToList();
        }

        /// <summary>
        /// Returns the first B segment of the batch whose sequence number is greater than the given
        /// A's, or null when none follows. Example: with A at 3 and B segments at 2, 4 and 6,
        /// sorting gives 2, 4, 6, the filter drops 2, and 4 is returned. No check is made for
        /// another A in between, so the result is simply the nearest later B.
        /// </summary>
        public static SantanderPag240SegmentoB BuscarDetalheSegmentoB(this object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoA)
        {
            return listaDeDetalhesSegmento
                .BuscarDetalheSegmento<SantanderPag240SegmentoB>()
                .OrderBy(c => c.NumeroSequencialDoRegistroNoLote)
                .Where(c => c.LoteDeServico == loteDeServico
                    && c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoA)
                .FirstOrDefault();
        }

        /// <summary>
        /// The threshold may be an A or a B sequence number. The nearest Z segment of the batch
        /// after it is returned, or null if there is none.
        /// </summary>
        public static SantanderPag240SegmentoZ BuscarDetalheSegmentoZ(this object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoBouA)
        {
            return listaDeDetalhesSegmento
                .BuscarDetalheSegmento<SantanderPag240SegmentoZ>()
                .OrderBy(c => c.NumeroSequencialDoRegistroNoLote)
                .Where(c => c.LoteDeServico == loteDeServico
                    && c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoBouA)
                .FirstOrDefault();
        }
    }
}

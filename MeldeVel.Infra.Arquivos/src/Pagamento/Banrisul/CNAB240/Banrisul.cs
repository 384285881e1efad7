/*
 * Extension methods split a flat array of parsed CNAB240 records into batches and payments by
 * comparing each record's Sequencia value with those of batch headers and A segments. A caller
 * passes a batch header's Sequencia to get the A, J, O, N2 or Z segments that follow it, up to the
 * next header. It then passes each A segment's Sequencia, with that A list, to get its B or Pix
 * key B segment. The methods share no state, and each one filters the whole array again. A
 * separate class holds the registration type codes as strings.
 */
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240
{
    public static class ListaBanriSulPag240
    {
        /// <summary>
        /// Matches on the exact runtime type, so an instance of a subclass of T is left out.
        /// Records keep their order in the array.
        /// </summary>
        public static List<T> BuscarBanriSulPag240Segmento<T>(this object[] listaDeBanriSulPag240SSegmento)
        {
            return listaDeBanriSulPag240SSegmento.Where(c => c.GetType() == typeof(T)).Cast<T>().ToList();
        }
        public static List<BanriSulPag240PixSegmentoA> BuscarBanriSulPag240SegmentoA(this object[] listaDeBanriSulPag240SSegmento, List<BanriSulPag240PixHeaderDeLote> headersDosLotes, int SequenciaHeadersDosLote)
        {
            // The upper bound is the first header after the given one in list order, so
            // headersDosLotes must be sorted by ascending Sequencia. Zero means there is no next
            // header and leaves the range open. For example, with headers at 1 and 10, header 1
            // takes A segments 2 to 9, and header 10 takes every A segment after 10. Both bounds
            // are strict, so a record that shares a header's Sequencia is excluded.
            var sequenciaProximoheaderDeLote = headersDosLotes.FirstOrDefault(l => l.Sequencia > SequenciaHeadersDosLote)?.Sequencia ?? 0;
            return listaDeBanriSulPag240SSegmento.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoA>()
                .Where(c => c.Sequencia > SequenciaHeadersDosLote &&
                (c.Sequencia < sequenciaProximoheaderDeLote || sequenciaProximoheaderDeLote == 0)).ToList();
        }
        public static BanriSulPag240PixSegmentoB BuscarBanriSulPag240SegmentoB(this object[] listaDeBanriSulPag240SSegmento, List<BanriSulPag240PixSegmentoA> listaDeRegistrosA, int SequenciaRegistroA)
        {
            // Uses the same bounding as the batch search, but between this A segment and the next
            // A in listaDeRegistrosA, which must be in ascending Sequencia order. For example,
            // with A segments at 3 and 6, the A at 3 takes B segments 4 and 5. The result is null
            // when no B segment lies in the range. When several do, the lowest in-batch sequential
            // number wins, not the lowest Sequencia.
            var sequenciaProximoSegmentoA = listaDeRegistrosA.FirstOrDefault(l => l.Sequencia > SequenciaRegistroA)?.Sequencia ?? 0;
            return listaDeBanriSulPag240SSegmento.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoB>().OrderBy(c => c.NumeroSequencialDoRegistroSequencialNoLote)
                .Where(c => c.Sequencia > SequenciaRegistroA &&
                (c.Sequencia < sequenciaProximoSegmentoA || sequenciaProximoSegmentoA == 0))
                .FirstOrDefault();

        }
        public static BanriSulPag240PixSegmentoBChavePix BuscarBanriSulPag240SegmentoBChavePix(this object[] listaDeBanriSulPag240SSegmento, List<BanriSulPag240PixSegmentoA> listaDeRegistrosA, int SequenciaRegistroA)
        {
            var sequenciaProximoSegmentoA = listaDeRegistrosA.FirstOrDefault(l => l.Sequencia > SequenciaRegistroA)?.Sequencia ?? 0;
            // Works like the B search, but orders by NumeroSequencialDoRegistro. It also returns
            // null when nothing lies between the two A segments.
            return listaDeBanriSulPag240SSegmento.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoBChavePix>().OrderBy(c => c.NumeroSequencialDoRegistro)
                .Where(c => c.Sequencia > SequenciaRegistroA &&
                (c.Sequencia < sequenciaProximoSegmentoA || sequenciaProximoSegmentoA == 0))
                .FirstOrDefault();

        }
        /// <summary>
        /// Obter segmento J de todos os lotes filtrados pelo SequenciaHeadersDosLote
        /// </summary>
        public static List<BanriSulPag240PixSegmentoJ> ObterBanriSulPag240SegmentoJ(this object[] listaDeBanriSulPag240S, List<BanriSulPag240PixHeaderDeLote> headersDosLotes, int SequenciaHeadersDosLote)
        {
            // Uses the same header-to-next-header window as the A segment search, so
            // headersDosLotes must again be sorted by Sequencia.
            var sequenciaProximoheaderDeLote = headersDosLotes.FirstOrDefault(l => l.Sequencia > SequenciaHeadersDosLote)?.Sequencia ?? 0;
            return listaDeBanriSulPag240S.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoJ>()
                .Where(c => c.Sequencia > SequenciaHeadersDosLote &&
                (c.Sequencia < sequenciaProximoheaderDeLote || sequenciaProximoheaderDeLote == 0)).ToList();
        }
        /// <summary>
        /// Obter segmento O de todos os lotes filtrados pelo SequenciaHeadersDosLote
        /// </summary>
        public static List<BanriSulPag240PixSegmentoORetorno> ObterBanriSulPag240SegmentoO(this object[] listaDeBanriSulPag240S, List<BanriSulPag240PixHeaderDeLote> headersDosLotes, int SequenciaHeadersDosLote)
        {
            var sequenciaProximoheaderDeLote = headersDosLotes.FirstOrDefault(l => l.Sequencia > SequenciaHeadersDosLote)?.Sequencia ?? 0;
            return listaDeBanriSulPag240S.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoORetorno>()
                .Where(c => c.Sequencia > SequenciaHeadersDosLote &&
                (c.Sequencia < sequenciaProximoheaderDeLote || sequenciaProximoheaderDeLote == 0)).ToList();
        }
        /// <summary>
        /// Obter segmento N2 de todos os lotes filtrados pelo SequenciaHeadersDosLote
        /// </summary>
        public static List<BanriSulPag240PixSegmentoN2> ObterBanriSulPag240SegmentoN2Darf(this object[] listaDeBanriSulPag240S, List<BanriSulPag240PixHeaderDeLote> headersDosLotes, int SequenciaHeadersDosLote)
        {
            var sequenciaProximoheaderDeLote = headersDosLotes.FirstOrDefault(l => l.Sequencia > SequenciaHeadersDosLote)?.Sequencia ?? 0;
            return listaDeBanriSulPag240S.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoN2>()
                .Where(c => c.Sequencia > SequenciaHeadersDosLote &&
                (c.Sequencia < sequenciaProximoheaderDeLote || sequenciaProximoheaderDeLote == 0)).ToList();
        }
        /// <summary>
        /// Obter segmento Z de todos os lotes filtrados pelo SequenciaHeadersDosLote
        /// </summary>
        public static List<BanriSulPag240PixSegmentoZ> ObterBanriSulPag240SegmentoZ(this object[] listaDeBanriSulPag240S, List<BanriSulPag240PixHeaderDeLote> headersDosLotes, int SequenciaHeadersDosLote)
        {
            var sequenciaProximoheaderDeLote = headersDosLotes.FirstOrDefault(l => l.Sequencia > SequenciaHeadersDosLote)?.Sequencia ?? 0;
            return listaDeBanriSulPag240S.BuscarBanriSulPag240Segmento<BanriSulPag240PixSegmentoZ>()
                .Where(c => c.Sequencia > SequenciaHeadersDosLote &&
                (c.Sequencia < sequenciaProximoheaderDeLote || sequenciaProximoheaderDeLote == 0)).ToList();
        }
    }
    /// <summary>
    /// Each code is a single-character string, so callers can compare or write it as text without
    /// converting it.
    /// </summary>
    public class BanrisulTiposDeInscricao
    {
        public const string CNPJ = "1";
        public const string CPF = "2";
        public const string NITPISPASEP = "3";
        public const string CEI = "4";
        public const string NB = "6";
        public const string NTitulo = "7";
        public const string DEBCAD = "8";
        public const string REFERENCIA = "9";
    }
}

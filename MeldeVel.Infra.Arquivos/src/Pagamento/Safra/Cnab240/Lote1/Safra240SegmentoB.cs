/*
 * Maps segment B lines, which follow the layout of segment A in the same batch and carry the
 * payee's registration, address and the amounts that make up the document value, as a FileHelpers
 * fixed-width record. Its 25 fields also total 240 characters and share the first five columns'
 * layout with segment A: bank code, batch number, record type 3, sequence number and the segment
 * letter. The caller sets the batch and sequence numbers; the other presets come from field
 * initializers.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote1
{
    [FixedLengthRecord]
    public class Safra240SegmentoB
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// Three blank columns sit where segment A has its movement type and instruction.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Single column with no alignment attribute, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDoFavorecido;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// No alignment attribute, so the address is left-aligned and padded with spaces by
        /// default.
        /// </summary>
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Same eight-digit day, month, year pattern as the payment date in segment A.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        /// This and the next four amounts each take fifteen columns converted by
        /// TwoDecimalsConverter and then zero-padded, 75 columns in all.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeAbatimento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMora;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        /// Eight columns here, two fewer than the closing field of segment A, end the line at
        /// position 240.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}

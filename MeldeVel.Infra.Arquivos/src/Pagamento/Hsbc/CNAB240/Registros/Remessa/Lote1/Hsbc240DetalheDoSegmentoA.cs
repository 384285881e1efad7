/*
 * Maps one segment-A detail line of a 240-column payment remittance onto fields that FileHelpers
 * writes and reads by position. Columns follow declaration order and the widths add up to exactly
 * 240, so adding, removing, resizing or reordering a field shifts every later column. The first 14
 * columns (bank, batch, record type, sequence and segment letter) have the same widths as the
 * segment B and D records and differ only in the segment letter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote1
{
    /// <summary>
    /// ExactLength makes FileHelpers reject, when reading, any line whose length is not exactly the
    /// 240 columns declared below.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240DetalheDoSegmentoA
    {
        /// <summary>
        /// Columns 1–3: the default value fills the width exactly, so no padding is added.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        /// <summary>
        /// Columns 4–7, zero-padded on the left, so batch 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9–13: sequence 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// This is a single-digit column, so only values 0 to 9 fit in the width.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCamaraCompensacao;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoAgencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 30–41: the account text is zero-filled on the left, so "12345" becomes
        /// "000000012345".
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 94–101: a two-digit day, a two-digit month and a four-digit year make exactly 8
        /// characters, so no padding applies.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /// <summary>
        /// The two-character default gets one trailing space to fill columns 102–104.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda = "R$";

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The numeric text comes from TwoDecimalsConverter and is then zero-padded on the left to
        /// 13 columns.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComprovantePagamento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagadorEfetivo;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /// <summary>
        /// Columns 218–226 hold the three purpose codes in order, at 2, 5 and 2 columns, each
        /// padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeComplementar;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        /// <summary>
        /// Trailing blanks in columns 231–240 complete the 240-column line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}

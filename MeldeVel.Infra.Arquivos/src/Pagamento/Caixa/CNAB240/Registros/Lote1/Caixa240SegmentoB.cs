/*
 * Maps segment B of a Caixa CNAB 240 payment batch, with the payee's tax number, address, due date
 * and document amounts, onto a FileHelpers fixed-length record of exactly 240 characters. Its
 * first five fields repeat the column layout of segment A (bank, batch, record type, sequence in
 * batch, segment letter), with "B" in column 14. Free text is space-padded on the right, while
 * digit strings are zero-padded on the left.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Caixa240SegmentoB
    {
        #region Properties

        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco = "104";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)] [CampoObrigatorio] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)] [CampoObrigatorio] public string Segmento ="B";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos1;

        /// <summary>
        /// A one-column int with no FieldAlign, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaooDoFavorecido;

        /// <summary>
        /// The tax number is right-aligned with zeros to 14 digits, so an 11-digit number gets
        /// three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string CnpjPuCpfFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroDoFavorecido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocalDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoLocalDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;


        /// <summary>
        /// The postal code is kept as a string and zero-padded on the left, so "12345" becomes
        /// "00012345".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;


        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// The five amounts from here share one layout, 15 zero-padded columns converted by
        /// Conversores.TwoDecimalsConverter, and together take columns 136 to 210.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoAbatimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDaMora;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDaMulta;


        /// <summary>
        /// The last two fields fill columns 211 to 240 with left-aligned text padded by spaces.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDocumentoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;

        #endregion
    }
}

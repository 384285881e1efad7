/*
 * Maps the type 4 detail line for FileHelpers, which carries up to three invoices as repeated
 * groups of number, value, issue date and access key. Each group is 80 characters, so the three
 * groups take positions 2 to 241. A 153-character blank filler follows, and the sequence number
 * ends the 400-character line. Adding or resizing a group must shrink or grow the filler to keep
 * that total.
 */
using FileHelpers;

using System;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob400Detalhe4Ixmevik
    {
        [FieldAlign(AlignMode.Right, '0')] [FieldFixedLength(1)]
        public string TipoDeRegistro = "4";

        [FieldAlign(AlignMode.Left, ' ')] [FieldFixedLength(15)]
        public string NotaFiscal1;

        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota1;

        /// <summary>
        /// Uses a four-digit year, unlike the ddMMyy dates of the type 1 detail, so 15 March 2024
        /// is written as "15032024".
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(8)][FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao1;

        /// <summary>
        /// Left-aligned with '0' fill, so a short key is padded with trailing zeros and an empty
        /// key becomes 44 zeros.
        /// </summary>
        [FieldAlign(AlignMode.Left, '0')][FieldFixedLength(44)]
        public string ChaveAcesso1;

        [FieldAlign(AlignMode.Left, ' ')] [FieldFixedLength(15)]
        public string NotaFiscal2;

        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota2;

        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(8)][FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao2;

        [FieldAlign(AlignMode.Left, '0')][FieldFixedLength(44)]
        public string ChaveAcesso2;

        [FieldAlign(AlignMode.Left, ' ')] [FieldFixedLength(15)]
        public string NotaFiscal3;

        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota3;

        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(8)][FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao3;

        [FieldAlign(AlignMode.Left, '0')][FieldFixedLength(44)]
        public string ChaveAcesso3;

        /// <summary>
        /// Pads the three invoice groups out to position 394 so the sequence number lands in the
        /// last six characters.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' ')] [FieldFixedLength(153)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0')] [FieldFixedLength(6)]
        public string SequencialArquivo;
  }
}

/*
 * Maps a 400-character line of debit-account remittance data to FileHelpers fields laid out in
 * declaration order. The line holds a type marker, four message lines, two extra discounts, blank
 * filler, account identifiers and a sequence number. Short text is padded with spaces on the right
 * and numeric text with zeros on the left, and amounts go through TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros
{
    /// <summary>
    /// Outgoing type-2 detail with four 80-character message lines. The widths add up to 400
    /// characters.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400DebitoCcDetalhe2
    {
        /// <summary>
        /// The default "2" marks this record type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "2";


        /// <summary>
        /// Positions 2-81; each following message takes the next 80 characters, ending at 321.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem4;

        /// <summary>
        /// Second and third discount dates are text so they can be zero-filled. Each amount has two
        /// implied decimals.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataDesconto2;

        /// <summary>
        /// Positions 328-340 come right after the six-character date at 322-327; "0000000002500"
        /// reads as 25.00.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataDesconto3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto3;

        /// <summary>
        /// Positions 360-366 are seven characters of blank filler.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroCarteira;

        /// <summary>
        /// Positions 370-374; the account follows at 375-381 and its check digit at 382.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ContaCorrenteDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumero;

        /// <summary>
        /// Positions 395-400, the same last six characters that the type-1 record uses for its
        /// sequence number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
    }
}

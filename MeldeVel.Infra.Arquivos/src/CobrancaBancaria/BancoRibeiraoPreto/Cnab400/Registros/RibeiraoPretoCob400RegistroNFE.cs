/*
 * Lays out a 400-character FileHelpers line that carries up to three invoice blocks of 80
 * positions each: a 15-character number, a 13-position value, an 8-position issue date and a
 * 44-digit access key. 1 + 3 × 80 = 241 positions, then 153 blanks and a six-digit sequence make
 * up the 400. ExactLength rejects lines of other lengths when read.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class RibeiraoPretoCob400RegistroNFE
    {
        /// <summary>
        /// No default is set here, unlike the other records, so the caller must assign the type
        /// code before writing.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        /// <summary>
        /// TwoDecimalsConverter converts between decimal and text, and right alignment fills
        /// shorter output with leading zeros up to 13 positions.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataEmissaoNota1;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcessoNota1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal2;
        /// <summary>
        /// This date and the third one are plain strings, so no date conversion applies and the
        /// caller supplies the eight characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoNota2;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcessoNota2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal3;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal3;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoNota3;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcessoNota3;

        [FieldFixedLength(153)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

    }

}

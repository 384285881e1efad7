/*
 * Describes the type-4 detail line of the 400-character layout, which holds three repeated groups
 * of NotaFiscal, ValorNota, DataEmissao and ChaveAcesso, taking 15, 13, 8 and 44 characters. Each
 * group spans 80 positions, so the three groups fill positions 2 to 241, followed by 153 blanks
 * and the six-digit sequence.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoOriginalCob400Detalhe4
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota1;

        /// <summary>
        /// Unlike the DateTime fields of the type-1 line, each DataEmissao here is a raw
        /// eight-character string, zero-padded, so its format is left to the caller.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao1;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao2;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao3;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso3;

        /// <summary>
        /// The 153-character filler closes the gap to position 394, so that the sequence ends at
        /// position 400.
        /// </summary>
        [FieldFixedLength(153)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

/*
 * Maps a type-3, segment-N detail line for a DARF payment to 240 fixed columns. Its first 134
 * columns repeat the GPS segment's layout. From column 135 it carries an 8-character
 * PeriodoDeApuracao, a 17-character reference, three amounts through TwoDecimalsConverter and a
 * due date, then filler. Sequencia is hidden from FileHelpers and stays in memory only.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{
    [FixedLengthRecord()]
    public class Febraban240SegmentoN2Darf
    {
        /// <summary>
        /// FieldHidden means it takes no columns and is neither read nor written.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        #region Campos Arquivo CNAB240
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "N";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int TipoDeMovimento;

        /// <summary>
        /// This is a string zero-filled on the left, so "5" is written as "05"; the GPS segment
        /// declares the same field as an int.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int Tributo;

        /// <summary>
        /// Uses the full day, month and year pattern, unlike the GPS Competencia, which keeps only
        /// month and year.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// Text zero-filled to 17 characters, so an empty reference is written as seventeen zeros.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        /// <summary>
        /// Principal, fine and interest take 15 columns each through TwoDecimalsConverter, covering
        /// columns 160 to 204.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeJuros;

        /// <summary>
        /// The due date ends the data at column 212; 18 blanks and the 10 return-occurrence
        /// characters follow to reach 240.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(18), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion
    }
}

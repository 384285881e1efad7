/*
 * Lays out an N segment line for a GPS payment as a 240-character FileHelpers fixed-length record,
 * with the contribution data following the common payment fields. Its first 132 columns have the
 * same fields and widths as the DARF N segment. From the Tributo field on, the two layouts differ.
 * Money values are decimals passed through TwoDecimalsConverter and then zero-filled to 15
 * characters, while the dates use fixed formats.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoN1Gps
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "237";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";


        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        /// <summary>
        /// The movement type is a single-digit int, and the instruction code is two zero-filled
        /// characters.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio,  FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;
        
        /// <summary>
        /// These three text fields have no FieldAlign, so the library's default alignment sets
        /// their padding.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// Two zero-filled characters, so a one-character code such as "1" from
        /// TipoDeIdentificacaoContribuiteBradescoPag240 is written as "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Columns 133-134, after the contributor's registration. It defaults to 17
        /// and is written as "17".
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int Tributo = 17;

        /// <summary>
        /// Only month and year are written, as MMyyyy. Month 3 gives "03" followed by the
        /// four-digit year, and the day is dropped.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Competencia;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTributo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutraEntidade;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAtualizacaoMonetaria;
        
        /// <summary>
        /// These 45 spaces bring the line to column 230, leaving the last ten columns for the
        /// return occurrences.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

    }
}

/*
 * Maps the segment N line for GPS payments, one of three segment N layouts in this folder. All
 * three share columns 1 to 17 and differ from there on. Here Tributo defaults to 17 and sits in
 * columns 18 and 19, right after the instruction code. Document numbers, contributor, payment date
 * and amount follow. FileHelpers reads and writes the fields in declaration order, and their
 * widths sum to 240.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote4
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoN1Gps
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "748";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "N";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;
        /// <summary>
        /// The instruction code is an int here but a string in the DARF layout. Both render as two
        /// zero-padded digits, so instruction 5 becomes 05.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int Tributo = 17;
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;
        [FieldFixedLength(30)]
        public string Contribuinte;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        [FieldFixedLength(6)]
        public string CodigoDaReceita;
        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Competencia takes six columns, 135 to 140, and holds only the month and four-digit year.
        /// The day part of the DateTime is not written.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Competencia;
        /// <summary>
        /// The tributo, other-entity and monetary-update amounts fill columns 141 to 185, then 45
        /// blanks run to column 230.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTributo;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutraEntidade;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;
        [FieldFixedLength(45), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}

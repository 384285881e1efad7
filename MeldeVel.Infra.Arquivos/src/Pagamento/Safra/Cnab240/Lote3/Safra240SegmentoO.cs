/*
 * Describes one 240-column detail line of type 3, segment O. It holds a 44-column barcode, a payee
 * name, two dates, an amount and two document numbers. The bank code, record type and segment
 * letter are preset. The caller sets the lot number and the sequence number, which are zero-filled
 * into columns 4 to 7 and 9 to 13.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote3
{
    [FixedLengthRecord()]
    public class Safra240SegmentoO
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O";

        /// <summary>
        /// One zero-filled column, so any value from 0 to 9 fits as a single digit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoParaInstrucaoDeMovimento;

        /// <summary>
        /// Columns 18 to 61, left-aligned; a shorter value is followed by blanks.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;

        /// <summary>
        /// Written and parsed as day, month and four-digit year with no separators, giving exactly
        /// eight columns.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Columns 108 to 122. The text produced by TwoDecimalsConverter is zero-filled on the left
        /// to 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Blank filler spanning columns 163 to 230.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}

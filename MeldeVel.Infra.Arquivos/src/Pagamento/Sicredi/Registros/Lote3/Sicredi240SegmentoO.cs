/*
 * Maps segment O, a 240-column payment line for a barcode bill named by concessionaire or agency,
 * onto fields FileHelpers handles in declaration order. Columns 1 to 17 have the same widths as
 * segment J. Here the barcode is left-aligned with spaces and the record carries a single amount.
 * The widths sum to 240, so any width change moves every later column.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote3
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoO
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
        public string Segmento = "O";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;
        [FieldFixedLength(2), CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoParaInstrucaoDeMovimento;
        /// <summary>
        /// The barcode occupies columns 18 to 61 and the name 62 to 91. A short code is followed by
        /// spaces, whereas segment J pads its barcode with leading zeros.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;
        /// <summary>
        /// Sixty-eight blank columns, 163 to 230, keep the return occurrences at 231 to 240 as in
        /// the other segments.
        /// </summary>
        [FieldFixedLength(68), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}

/*
 * Describes the fixed-length layout of the G detail segment of this bank's CNAB 240 DDA file,
 * which FileHelpers fills field by field in declaration order. The widths add up to 240 columns,
 * so reordering or resizing a field shifts every later column. Fields that may be zero-filled are
 * kept as strings or nullable ints so the reader can decide what counts as absent.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    /// <summary>
    /// Column positions here are what the selector relies on: lot code at 4-7, record type at 8,
    /// sequence at 9-13 and the segment letter at 14.
    /// </summary>
    [FixedLengthRecord]
    public class DdaBpnParibasSegmentoG
    {
        [FieldFixedLength(003)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco;
        [FieldFixedLength(004)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote;
        /// <summary>
        /// This default and the segment letter below apply when a record is created in code; when
        /// reading, the values come from the line.
        /// </summary>
        [FieldFixedLength(001)][CampoObrigatorio] public string TipoDeRegistro = "3";
        [FieldFixedLength(005)][FieldAlign(AlignMode.Right, '0')] public string NumeroDoRegistroNoLote;
        [FieldFixedLength(001)] public string CodigoDoSegmento = "G";
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, ' ')] public string Brancos1;
        [FieldFixedLength(002)][FieldAlign(AlignMode.Right, '0')] public string CodigoDeMovimento;
        /// <summary>
        /// These 44 characters occupy columns 18-61, after 17 columns of bank, lot, type, sequence,
        /// segment, blank and movement code.
        /// </summary>
        [FieldFixedLength(044)][FieldAlign(AlignMode.Right, '0')] public string CodigoDeBarras;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoCedente;
        /// <summary>
        /// The reader drops the first of these 15 characters and formats the remaining 14.
        /// </summary>
        [FieldFixedLength(015)][FieldAlign(AlignMode.Right, '0')] public string NumeroInscricaoCedente;
        [FieldFixedLength(030)][FieldAlign(AlignMode.Right, ' ')] public string NomeCedente;
        /// <summary>
        /// Parsed directly by the FileHelpers date converter, unlike the discount and protest dates
        /// below, which are left as text.
        /// </summary>
        [FieldFixedLength(008)][FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataVencimento;
        [FieldFixedLength(015)][FieldConverter(typeof (TwoDecimalsConverter))] public decimal ValorNominalTitulo;
        [FieldFixedLength(015)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof (FiveDecimalsConverter))] public decimal QuantidadeMoeda;
        [FieldFixedLength(002)][FieldAlign(AlignMode.Right, '0')] public int CodigoMoeda;
        [FieldFixedLength(015)][FieldAlign(AlignMode.Right, ' ')] public string NumeroDocumentoCobranca;
        [FieldFixedLength(005)][FieldAlign(AlignMode.Right, '0')] public string AgenciaCobranca;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public string AgenciaCobrancaDigito;
        [FieldFixedLength(010)][FieldAlign(AlignMode.Right, ' ')] public string PracaCobranca;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public int CarteiraCobranca;
        [FieldFixedLength(002)][FieldAlign(AlignMode.Right, '0')] public int EspecieTitulo;
        [FieldFixedLength(008)][FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime EmissaoTitulo;
        [FieldFixedLength(015)][FieldConverter(typeof (TwoDecimalsConverter))] public decimal JurosDeMora;
        /// <summary>
        /// Nullable so that an empty field can be read without failing; the reader turns null into
        /// 0.
        /// </summary>
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public int? Codigo1Desconto;
        /// <summary>
        /// Kept as raw text so the reader can treat zeros as "no date" before parsing with
        /// ddMMyyyy.
        /// </summary>
        [FieldFixedLength(008)] public string Data1Desconto;
        [FieldFixedLength(015)][FieldConverter(typeof (TwoDecimalsConverter))] public decimal Valor1Desconto;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public int CodigoProtesto;
        [FieldFixedLength(002)][FieldAlign(AlignMode.Right, '0')] public int NumeroDiaProtesto;
        [FieldFixedLength(008)] public string DataLimiteProtesto;
        /// <summary>
        /// The final column, column 240, completes the record.
        /// </summary>
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public string CodigoJuros;

    }
}

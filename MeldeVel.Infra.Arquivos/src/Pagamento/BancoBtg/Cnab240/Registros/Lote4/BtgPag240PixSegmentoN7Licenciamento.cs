/*
 * Defines the 240-column Segment N line for a vehicle licensing payment as a FileHelpers
 * fixed-length record. It follows the IPVA layout up to the one-column payment option at 162. It
 * then inserts a one-column CRLV withdrawal option, which pushes the new Renavam to columns 164 to
 * 175. The filler is one column narrower to make up for it. The return occurrences stay at 231 to
 * 240, as in every Segment N class here.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BtgPag240PixSegmentoN7Licenciamento
    {
        #region Campos Comuns do Cabeçalho do Segmento N

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// The sequence number is zero-padded to five columns, so values above 99999 cannot be
        /// represented.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;
        #endregion

        #region Campos Específicos para LICENCIAMENTO

        /// <summary>
        /// The licensing fields begin at column 88, and this date is written as eight digits: day,
        /// month, four-digit year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// The registration is a string padded on the left with zeros to 14 columns, so a shorter
        /// value keeps its digits at the right edge.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        /// <summary>
        /// Base year, Renavam, state, municipality and plate occupy columns 135 to 161, with the
        /// same widths as in IPVA.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoUf;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMunicipio;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;

        /// <summary>
        /// The payment option sits at column 162 and is left-aligned, so an empty value is written
        /// as one space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDePagamento;

        /// <summary>
        /// This extra column, 163, exists only in this layout. It is the reason every later field
        /// sits one column further right than in IPVA and DPVAT.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoRetiradaCrlv;

        /// <summary>
        /// The new Renavam shifts to columns 164 to 175 and is zero-padded on the left.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;

        /// <summary>
        /// This filler is 55 columns, one column narrower than in IPVA, to make room for
        /// OpcaoRetiradaCrlv. Resize it whenever a field is added or removed.
        /// </summary>
        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The occurrence codes stay at columns 231 to 240 because the filler above absorbs the
        /// extra column.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion
    }
}

/*
 * Lays out the DPVAT variant of the 240-position Segment N line. Field for field it matches the
 * IPVA segment class, with the same widths, alignments and vehicle block at positions 135-174.
 * Only the Tributo default differs, starting at 8. Positions 1-134 follow the common Segment N
 * header and payment block. Amounts use the fully qualified TwoDecimalsConverter, and filler runs
 * from 175 to 230 before the return codes.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4
{
    [FixedLengthRecord]
    public class Safra240SegmentoN6Dpvat
    {
        #region "Header N"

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
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        #endregion

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Declared after the registration number, so it is written before the vehicle fields.
        /// Convert.ToInt32("08") yields 8, which is written as "08".
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo = Convert.ToInt32("08");

        /// <summary>
        /// Positions 135-138, text left-filled with zeros.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;

        /// <summary>
        /// Positions 139-147; shorter values gain leading zeros to reach nine characters.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;

        /// <summary>
        /// Positions 148-149, left-aligned.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Uf;

        /// <summary>
        /// Positions 150-154, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodMunicipio;

        /// <summary>
        /// Positions 155-161, left-aligned and filled on the right when shorter.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string Placa;

        /// <summary>
        /// Position 162, one character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string OpcaoPagamento;

        /// <summary>
        /// Positions 163-174, twelve characters with leading zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;

        /// <summary>
        /// Filler of 56 positions.
        /// </summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// Positions 231-240, the last ten positions of the line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string OcorrenciasDeRetorno;
    }
}

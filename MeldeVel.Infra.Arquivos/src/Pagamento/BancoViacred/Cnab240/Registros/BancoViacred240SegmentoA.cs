/*
 * Describes the segment A detail line of a CNAB 240 payment batch. It holds the payee's bank,
 * agency and account, the payee's name, the payment date and amount, and the bank's own real date
 * and amount. FileHelpers reads it at fixed widths summing to 240, and the parameterless
 * FixedLengthRecord uses the exact-length mode. Both amount fields go through TwoDecimalsConverter
 * instead of the built-in decimal parse.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacred240SegmentoA
    {
        /// <summary>
        /// The first 14 characters are laid out the same way in every detail segment here: bank
        /// code at 0-2, batch at 3-6, record type "3" at 7, sequence at 8-12 and the segment letter
        /// at 13.
        /// </summary>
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
        /// The sequence number is padded with zeros on the left to five characters, so sequence 7
        /// is written "00007". Values above 99999 do not fit the width.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoFebraban;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaEContaFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "REAL";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// This field sits at offsets 119-133. Its text becomes a decimal through
        /// TwoDecimalsConverter, and FieldAlign pads it with leading zeros to 15 characters when
        /// the record is written.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Unlike DataDoPagamento, this date is kept as raw 8-character text, so a blank or
        /// zero-filled value from the bank is stored without a date parse.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDetalhe;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoInscricaoFavorecido;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoFavorecidoCnpj;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoFavorecido;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}

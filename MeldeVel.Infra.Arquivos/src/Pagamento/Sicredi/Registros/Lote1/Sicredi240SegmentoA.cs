/*
 * Describes one fixed-width Sicredi payment detail line for FileHelpers, which writes and reads
 * the public fields in declaration order and pads each one to its FieldFixedLength width. Numeric
 * fields are right-aligned and zero-filled, and text fields are space-filled. The widths add up to
 * exactly 240 characters. Bank code, record type and segment letter have default values, so a
 * caller normally sets only the batch, the sequence and the payment data.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote1
{
    [FixedLengthRecord]
    public class Sicredi240SegmentoA
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Right alignment with '0' pads the number to four digits, so batch 1 is written as 0001;
        /// the same rule writes sequence number 12 as 00012.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// This field is a one-character string, so the caller must turn a movement code, such as
        /// the single digits in TipoDeMovimentoSicredi, into text.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Three positions, the width of the DOC and TED clearing-house codes.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Camara;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecidoDigito;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecidoDigito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(20)]
        public string SeuNumero;

        /// <summary>
        /// The FileHelpers date converter writes day, month and four-digit year with no separators,
        /// filling all eight positions.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "GALTAVEX";

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// The value passes through TwoDecimalsConverter and is then zero-filled to fifteen
        /// positions; ValorRealDoPagamento uses the same pairing.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Unlike DataDoPagamento, this date is a plain string with no converter, so its characters
        /// are written as given and zero-filled on the left up to eight.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar;
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}

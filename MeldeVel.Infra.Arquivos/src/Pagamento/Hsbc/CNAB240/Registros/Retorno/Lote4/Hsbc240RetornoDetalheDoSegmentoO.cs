/*
 * Maps a segment O detail line, record type 3, from an HSBC CNAB 240 return file under the Lote4
 * namespace. It describes a payment identified by a 44-character barcode, together with the
 * receiving body's name, the due and payment dates, the paid amount, both parties' reference
 * numbers and an occurrence code. It follows the same FileHelpers layout rules as the other
 * records, with widths adding up to 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RetornoDetalheDoSegmentoO
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; //0 = Inclusão, 1 = Alteração, 3 = Exclusão

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;//"00", "09"

        /// <summary>
        /// No FieldAlign here, so the barcode uses FileHelpers' default alignment and fill rather
        /// than zero padding, and its digits are carried as text.
        /// </summary>
        [FieldFixedLength(44)]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoOrgao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /// <summary>
        /// Converted by TwoDecimalsConverter into a 15-character zero-padded field, like the
        /// amounts of segment N.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        /// <summary>
        /// Nineteen characters here, one fewer than the twenty NossoNumeroBanco takes in segment N;
        /// the 68-character filler that follows fills out the rest of the line.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left)]
        public string NossoNumeroBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string ComprovantePagamento;

        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Ocorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
    }
}

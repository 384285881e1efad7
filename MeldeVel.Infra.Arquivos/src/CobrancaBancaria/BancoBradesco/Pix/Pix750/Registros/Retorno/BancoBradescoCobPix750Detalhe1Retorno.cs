/*
 * Maps the type "1" detail line of a return file. It repeats the charge data of the outgoing type
 * "1" record and adds the occurrence date, the final, paid and fee amounts, debtor and payer data,
 * a settlement code, a final transaction id and an error code. The line is 750 characters
 * (1+8+2+14+4+20+4+77+1+2+8+35+15+8+7×17+2+14+140+2+14+140+2+35+30+47+6), and ExactLength rejects
 * any other length. The columns differ from the outgoing record, which has no IspbRecebedor and
 * holds DataVencimento as a DateTime, so the two classes cannot stand in for each other.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Detalhe1Retorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string IspbRecebedor;        

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeConta;      

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        /// <summary>
        /// Right-aligned with '0' here, whereas the outgoing type "1" record left-aligns this
        /// column with a space.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeCobranca;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Parsed as day, month and four-digit year. Text that does not fit this format, such as
        /// all zeros, raises a conversion error for the line.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        /// <summary>
        /// Both this field and DataVencimento are kept as text, so no date conversion is applied
        /// and the caller interprets their digits.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string DataExpiracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// The first of seven money fields, each 17 characters and passed through
        /// TwoDecimalsConverter, for 119 characters in all.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorFinal;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifas;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoDevedor;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoDevedor;

        [FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')]
        public string MensagemFinal;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoLiquidacao;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdFinalTransacao;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoErro;

        /// <summary>
        /// Filler that carries the record to position 744, leaving 745-750 for SequencialArquivo.
        /// </summary>
        [FieldFixedLength(47), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}

/*
 * Maps the lot header line of a Bradesco CNAB 240 statement, which carries the account
 * identification and a balance date and amount. As in the other record classes, FileHelpers takes
 * the fields in declaration order and their widths sum to 240. The layout therefore depends on
 * that order as much as on the lengths. The balance date and value are the only converted fields;
 * the rest stay as raw text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BradescoHeaderLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// Forty filler columns, 103-142, place DataSaldo at column 143 as its own comment states.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 143-150, as ddMMyyyy; a zero-filled or blank balance date reads as
        /// DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// Columns 151-168. The 18 raw characters go through TwoDecimalsConverter instead of a
        /// plain decimal parse, and FieldAlign pads them with zeros on the left when writing.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        /// <summary>
        /// SituacaoSaldo and PosicaoSaldo stay one-character codes exactly as read; nothing in this
        /// record applies them to ValorSaldo.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        /// <summary>
        /// Final filler, columns 179-240, closing the record at exactly 240 characters.
        /// </summary>
        [FieldFixedLength(62), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}

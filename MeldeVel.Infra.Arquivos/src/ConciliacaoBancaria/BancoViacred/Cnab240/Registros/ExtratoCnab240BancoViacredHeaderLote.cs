/*
 * Maps the lot header line of a CNAB 240 statement, which carries the account identification and a
 * balance, onto fields that FileHelpers fills in declaration order across 240 characters. The
 * balance date is parsed through DataOuZerosConverter and the amount through TwoDecimalsConverter,
 * both from the project's Conversores namespace. Changing either converter therefore changes how
 * this line is read.
 */
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoViacred.Cnab240.Registros
{
    using System;
    using FileHelpers;

    [FixedLengthRecord]
    public class ExtratoCnab240BancoViacredHeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        /// <summary>
        /// Here Conta is left-aligned with space padding. The file header, segment E and lot
        /// trailer right-align it with zeros, so a written value is padded differently in this
        /// record.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// This uses the ddMMyyyy date format. A blank or zero-filled balance date reads as
        /// DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// Columns 151–168 are read as 18 characters and handed to TwoDecimalsConverter, whose code
        /// decides how the digits become the decimal amount. The zero right-alignment only sets the
        /// padding used on write.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof (TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        /// <summary>
        /// SituacaoSaldo and PosicaoSaldo are single characters kept as raw text, and this class
        /// maps neither of them to a sign or a meaning.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        /// <summary>
        /// Kept as five characters of text, so leading zeros survive reading and no numeric range
        /// check is applied.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaExtrato;

        /// <summary>
        /// 62 characters in columns 179–240 close the 240-character record.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}

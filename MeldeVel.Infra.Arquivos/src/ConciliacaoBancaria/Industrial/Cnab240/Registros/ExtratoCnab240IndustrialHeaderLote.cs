/*
 * Fixed-length layout of the batch header line, 240 characters wide, with fields read left to
 * right in declaration order. The reader picks it when a line starts with 604 and has TipoRegistro
 * '1' at offset 7, TipoOperacao 'E' at offset 8 and TipoServico "04" at offsets 9-10. Parsed
 * records therefore always hold those values in those three fields.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Industrial.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class ExtratoCnab240IndustrialHeaderLote
    {
        /// <summary>
        /// Banco, LoteServico and TipoRegistro fill offsets 0-7, the same span the selector reads
        /// in every record type.
        /// </summary>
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
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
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
        /// Unlike Conta in the file header and segment E, this field is declared left-aligned with
        /// space fill.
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
        /// Uses DataOuZerosConverter with the ddMMyyyy format, not the built-in date converter that
        /// the file header's DataGeracao uses.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// The 18 characters are read through TwoDecimalsConverter into a decimal.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaExtrato;

        /// <summary>
        /// Filler that closes the record at 240 characters.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}

/*
 * Maps the batch header of the bank 246 CNAB 240 statement, read in declaration order with widths
 * adding up to 240. The statement reader recognises this record when column 8 holds "1", column 9
 * "E" and columns 10 to 11 "04", which correspond to TipoRegistro, TipoOperacao and TipoServico
 * here. The conversion to transactions reads none of these fields, but every line must still parse
 * cleanly because any conversion failure stops the file read.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240.Registros
{
    /// <summary>
    /// Field order and widths set the positions, as the start-column comments show, so a width
    /// change moves every following field. DataSaldo at column 143 uses the project's
    /// DataOuZerosConverter with pattern ddMMyyyy instead of the built-in date converter used in
    /// the file header. ValorSaldo takes the next 18 columns, from 151 to 168, and is parsed by
    /// TwoDecimalsConverter. Brancos3 fills columns 179 to 240.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240BancoAbcHeaderLote
    {
        // 001
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        // 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        // 009
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        // 010
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        // 012
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        // 014
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;

        // 017
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 018
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        // 019
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 033
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        // 053
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 058
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        // 059
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 071
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        // 072
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        // 073
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        // 103
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 143
        [FieldFixedLength(8)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo;

        // 151
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorSaldo;

        // 169
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        // 170
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        // 171
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        // 174
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        // 179
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}

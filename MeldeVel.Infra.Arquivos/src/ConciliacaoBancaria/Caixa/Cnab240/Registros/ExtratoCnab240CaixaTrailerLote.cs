/*
 * Maps the 240-column batch trailer record of this statement layout onto fields that FileHelpers
 * fills in declaration order, each taking the width in its FieldFixedLength. The record carries
 * the account identification, the blocked and limit amounts, the balance with its date and status
 * columns, the record count and the batch's debit and credit totals. The 18-column amounts are
 * zero-padded on the left and parsed by TwoDecimalsConverter, following the V99
 * two-implied-decimals notation in their comments. The balance date is parsed with the ddMMyyyy
 * pattern.
 */
#pragma warning disable 1591
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Caixa.Cnab240.Registros
{
    /// <summary>
    /// A plain FixedLengthRecord uses the exact-length mode, so a line must be exactly 240
    /// characters; the widths, from 3 for Banco to 28 for Brancos3, add up to that total.
    /// Inserting, removing or resizing a field shifts every later column and must keep the sum at
    /// 240.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240CaixaTrailerLote
    {
        // Posição: 001 a 003
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Posição: 004 a 007
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        // Posição: 008 a 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        // Posição: 009 a 017
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Posição: 18 A 18
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        //Posição: 19 a 32
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        //Posição: 33 a 52
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        //Posição: 53 a 57
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // Posição: 058 a 058
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        //Posição: 59 a 70
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // Posição: 071 a 071
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        // Posição: 072 a 072
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        // Posição: 073 a 106
        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //Posição: - 107 a 124 - Número - Valor bloqueado maior 24 horas (99999999999999V99)
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        //Posição: - 125 a 142 - Número - Valor limite da conta (99999999999999V99)
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;

        // Posição: 143 a 150
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        // Posição: 151 a 168
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        // Posição: 169 A 169
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        /// <summary>
        /// Column 170, the single position between SituacaoSaldo at 169 and QtdeRegistro starting
        /// at 171.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;

        // Posição: 171 a 176
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        // Posição: 177 a 194
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        // Posição: 195 a 212
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;

        // Posição: 213 a 240
        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}

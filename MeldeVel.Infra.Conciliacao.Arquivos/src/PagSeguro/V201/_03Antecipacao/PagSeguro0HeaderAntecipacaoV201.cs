/*
 * Maps the header line of a PagSeguro V2.01 anticipation file for FileHelpers, which reads the
 * fields in declaration order at the widths given. The header carries the establishment, the
 * processing date, the period covered, a sequence number, the operator name, the statement type
 * and the layout version fields.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._03Antecipacao
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro0HeaderAntecipacaoV201
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        /// <summary>
        /// Parsed with the yyyyMMdd pattern, so the 8 characters must be year, month and day digits
        /// with no separators. PeriodoInicial and PeriodoFinal follow the same rule.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        /// <summary>
        /// Padded with zeros on the left when written; for example, sequence 15 becomes "0000015".
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Sequencia;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoExtrato;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayout;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RealiseVersao;

        [FieldFixedLength(453)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;
    }
}

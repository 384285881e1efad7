/*
 * FileHelpers record for the header line of a PagSeguro V2.0C sales file: twelve fixed-width
 * fields totalling 529 characters, with dates in yyyyMMdd and numeric codes padded with zeros on
 * the left.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._01Venda
{
    /// <summary>
    /// AllowVariableLength lets FileHelpers accept lines whose length differs from the
    /// 529-character total instead of rejecting them.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro0HeaderVendaV200C
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Sequencia;

        /// <summary>
        /// NomeOperadora starts at offset 42 and TipoExtrato at 47, so together they fill
        /// characters 42 to 48 of the line.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left)]
        public string NomeOperadora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoExtrato;

        [FieldFixedLength(21), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayout;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string RealiseVersao;

        [FieldFixedLength(453), FieldAlign(AlignMode.Left)]
        public string UsoDaPagSeguro;
    }
}

/*
 * Maps one header line of the PagSeguro V2.01 sales file onto fields for FileHelpers. FileHelpers
 * reads the fields in declaration order at fixed widths that add up to 529 characters, so moving
 * or resizing a field shifts every later column. The three dates are parsed as yyyyMMdd into
 * DateTime, and every other field stays as raw text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._01Venda
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro0HeaderVendaV201
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;
        /// <summary>
        /// DataProcessamento occupies columns 12 to 19. Text there that does not match yyyyMMdd
        /// fails conversion, because the field is a non-nullable DateTime.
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
        /// <summary>
        /// VersaoLayout (columns 71 to 73) is kept as text and is not compared with any version in
        /// this class.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayout;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RealiseVersao;
        /// <summary>
        /// The trailing 453 columns, 77 to 529, are read as text. The alignment attributes on the
        /// string fields only set padding when records are written.
        /// </summary>
        [FieldFixedLength(453)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;
    }
    
}

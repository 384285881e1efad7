/*
 * Maps one 250-column fixed-width line through FileHelpers. It carries identifiers and CNPJ
 * numbers, two yyyyMMdd dates, one amount with its sign column, and a credit bank account. Every
 * column except the two dates and ValorOperacao is kept as a string, so only those three fields
 * can fail to convert. The trailing 108-column UsoRalnodex field carries the line to its full
 * width.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14
{
    /// <summary>
    /// One line of record type 3, a negotiated receivable. It declares no optional fields, so every
    /// field up to UsoRalnodex must be present.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro3DetalheRcV14
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;//num(1)
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;//num(10)
        /// <summary>
        /// 20 digits exceed the range of long, so the code stays text.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOperacao;//num(20)
        /// <summary>
        /// CNPJ numbers are 14 digits and may begin with zeros, which the string keeps intact.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjTitular;//num(14)
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjRecebedor;//num(14)
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjTitularConta;//num(14)
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;//num(8)
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimentoOriginal;//num(8)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;//num(2)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;//num(3)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLiquidacao;//num(3) - TAGLI
        /// <summary>
        /// Declared num(1) and zero-padded, unlike the alfa sign columns of the other records. It
        /// is kept as text and is not applied to ValorOperacao.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SinalDoValorDaOperacao;//num(1)
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorOperacao;//num(17)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;//num(3)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;//num(4)
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;//num(5)
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;//num(14)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoNegociacaoAtualizada;//num(1)
        /// <summary>
        /// Because of AllowLessChars, this last field may still come up short of column 250.
        /// </summary>
        [FieldFixedLength(108)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoRalnodex;//num(108)
    }
}

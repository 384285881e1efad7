/*
 * FileHelpers maps each detail line (one fund investment) of the Banco do Brasil CNAB 300
 * statement onto this class. Widths, in declaration order, add up to 300 characters. Money values
 * go through Convert2Decimal and quota quantities through Convert6Decimal, so each number's scale
 * depends on its converter. Signs are carried in separate one-character fields.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab300BbRegistroExtrato
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroAplicacao;

        /// <summary>
        /// Dates in this record stay as 8-character text with no date conversion, unlike the
        /// header's DataEmissao.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataAplicacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataConversaoDeCotas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCorridos;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorAplicacaoInicial;

        /// <summary>
        /// Quota quantities use Convert6Decimal while the money fields next to them use
        /// Convert2Decimal; swapping the converters would change the scale of the parsed values.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert6Decimal))]
        public decimal QuantidadeCotasDataAplicacao;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaldoBrutoAtual;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert6Decimal))]
        public decimal QuantidadeDeCotasAtual;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorIof;

        /// <summary>
        /// Only 3 characters and kept as text, with no decimal conversion, unlike
        /// PercentualAliquaIr.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualAliquaIof;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataIsencaoIof;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPrevistoIr;
        
        /// <summary>
        /// A 5-character rate converted with Convert2Decimal, so it has the scale of the money
        /// fields, not of the quota quantities.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualAliquaIr;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaldoLiquido;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRendimentoBruto;

        /// <summary>
        /// The sign sits in its own column, separate from ValorRendimentoBruto; the decimal read
        /// from the 17 digits has no sign, so a caller must combine the two to get a negative
        /// return.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorRendimentoBruto;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualRendimentoBruto;

        /// <summary>
        /// Same pattern for the percentage: magnitude in PercentualRendimentoBruto, sign here.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalPercentualRendimentoBruto;

        /// <summary>
        /// Filler that takes the record from 221 to exactly 300 characters.
        /// </summary>
        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;


      
    }



}

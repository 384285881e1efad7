/*
 * FileHelpers maps the closing totals line of the Banco do Brasil CNAB 300 statement onto this
 * class. It has one 2-character type, eight 17-character amounts, a sign and 161 characters of
 * filler, 300 in all. Money totals use Convert2Decimal and the quota total uses Convert6Decimal,
 * the same scales as the matching detail fields.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab300BbTrailer
    {
        /// <summary>
        /// Unlike the detail record, this type has no default value, so it must be set before a
        /// trailer is written.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalAplicacaoInicial;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalSaldoBruto;

        /// <summary>
        /// A total of quota quantities, hence Convert6Decimal like QuantidadeDeCotasAtual in the
        /// detail record.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert6Decimal))]
        public decimal QuantidadeTotalCotas;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPrevistoIof;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPrevistoIr;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalSaldoBloqueado;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalSaldoLiquido;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalRendimentoBruto;

        /// <summary>
        /// The sign of ValorTotalRendimentoBruto, which is read unsigned; here right-aligned with
        /// '0', so an empty value is written as "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SinalValorRendimentoBrutoAtual;

        /// <summary>
        /// Filler that pads the record from 139 to 300 characters.
        /// </summary>
        [FieldFixedLength(161)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
     

    }



}

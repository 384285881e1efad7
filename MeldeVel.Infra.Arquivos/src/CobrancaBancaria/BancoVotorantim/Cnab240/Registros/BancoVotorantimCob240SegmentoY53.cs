/*
 * Describes a 240-character segment Y line whose optional-record code is preset to "53". It holds
 * a payment type, a minimum and a maximum value or percentage, and a payment count, mapped by
 * FileHelpers in declaration order with FixedMode.ExactLength. Record type "3" and segment "Y" are
 * preset, as in the other segments.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240SegmentoY53
    {
        #region Header do Registro

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico; //4

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = @"3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote; //5

        [FieldFixedLength(1)]
        public string Segmento = @"Y"; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa; //2

        #endregion
        
        /// <summary>
        /// The preset "53" is written unless a caller overwrites it, and on read it is replaced by
        /// whatever the line holds at characters 18–19.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = @"53"; //2

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros; //4

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDePagamento; //1

        /// <summary>
        /// The minimum goes through FiveDecimalsConverter and the maximum through
        /// TwoDecimalsConverter, so each converter alone decides how its 12 characters become a
        /// decimal.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimoPercentual; //12

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2; //1

        [FieldFixedLength(12)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximoPercentual; //12

        /// <summary>
        /// The payment count is a decimal with no converter, so FileHelpers' default decimal
        /// conversion handles its 2 characters.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento; //2

        [FieldFixedLength(189)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //189

        }
}

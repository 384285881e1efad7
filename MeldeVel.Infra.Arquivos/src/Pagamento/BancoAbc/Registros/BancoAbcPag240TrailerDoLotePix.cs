/*
 * Binds a 240-character lot trailer line, record type 5, through FileHelpers in declaration order.
 * It follows BancoAbcPag240TrailerDoLote but inserts the six-digit NumeroAvisoDebito after
 * QuantidadeMoeda, reducing the blanks from 171 to 165 so the total stays 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    ///FEBRABAN PAD 240 - TRAILER LOTE...BCO ABC BRASIL S.A. 
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240TrailerDoLotePix
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// An int right-aligned with zeros, so 7 records are written as 000007.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;
        [FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// Without FieldAlign, these last ten positions use the library's default alignment and
        /// padding.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}

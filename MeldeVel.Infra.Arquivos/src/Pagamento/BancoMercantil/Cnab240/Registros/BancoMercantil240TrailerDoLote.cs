/*
 * Maps the 240-character lote trailer, register type 5, that closes a lote with its record count
 * and total amount paid. Its widths 3+4+1+9+6+18+18+6+165+10 sum to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMercantil240TrailerDoLote 
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// TwoDecimalsConverter produces the text of this decimal, and zero fill then brings it to
        /// 18 characters, so the converter's output has to fit that width.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        [FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Has no FieldAlign, so FileHelpers' default padding applies.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}

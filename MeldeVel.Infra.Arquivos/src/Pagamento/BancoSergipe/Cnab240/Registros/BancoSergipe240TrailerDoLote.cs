/*
 * Maps the line that closes a lot, record type "5". It carries the lot's record count, the total
 * amount paid, a currency quantity and a debit notice number, with occurrence codes in the last
 * ten columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros
{
    /// <summary>
    /// TotalValorPagos passes through TwoDecimalsConverter, and the resulting text is then
    /// zero-padded on the left to 18 characters. The record count is an int padded to six digits,
    /// so 7 becomes "000007".
    /// </summary>
    [FixedLengthRecord]
    public class BancoSergipe240TrailerDoLote
    {
        //001-003
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        //004-007
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        //008-008
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "5";

        //009-017
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //018-023
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        //024-041
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        //042-059
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        //060-065
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        //066-230
        [FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //231-240
        [FieldFixedLength(10)]
        public string Ocorrencias;

    }
}

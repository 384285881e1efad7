/*
 * Maps the lot trailer onto 240 characters of fixed-width fields. RetornoBnpCnab240 recognises it
 * by 752 followed by a 5 at offset 7, which is the TipoDeRegistro field here, and parses it
 * without reading any of its values when building payments.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno
{
    [FixedLengthRecord()]
    public class Bnp240TrailerDoLoteRetorno
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistrosNoLote;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomaTotalDosValoresNoLote;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;

        [FieldFixedLength(171)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno1;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno2;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno3;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno4;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno5;
    }
}

/*
 * Maps the file trailer onto 240 characters of fixed-width fields. CodigoDoLote is a string padded
 * on the left with 9s, so the four positions after the bank code read 9999; together with
 * TipoDeRegistro 9, this forms the 75299999 prefix that RetornoBnpCnab240 tests for. None of these
 * fields are read after parsing.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno
{
    [FixedLengthRecord()]
    public class Bnp240TrailerDoArquivoRetorno
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistrosNoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos3;

        [FieldFixedLength(195)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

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

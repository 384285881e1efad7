/*
 * Maps the Z detail segment, a 240-character line whose segment letter sits at offset 13, to
 * FileHelpers fields. PreenchePagamentos reads only CodigoDoLote, NumeroDoRegistroNoLote and
 * Autenticacao, using the first two to attach the authentication to a preceding A or J segment of
 * the same lot.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno
{
    [FixedLengthRecord]
    public class Bnp240SegmentoZRetorno
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRegistroNoLote;

        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "Z";

        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Autenticacao;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleBancario;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;
    }
}

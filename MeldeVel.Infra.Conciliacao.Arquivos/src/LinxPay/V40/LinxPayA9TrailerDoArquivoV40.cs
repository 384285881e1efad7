/*
 * Maps the file trailer record with FileHelpers: three fields, 14 characters in declaration order,
 * all kept as text, so counts are not parsed here.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    [FixedLengthRecord()]
    public class LinxPayA9TrailerDoArquivoV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}

/*
 * Describes the last line of a CNAB240 payment file, record type 9, which carries the counts of
 * batches and lines as a 240-character fixed-length record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SantanderPag240TrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        public string Filler1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeLotesNoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosNoArquivo;

        [FieldFixedLength(211)]
        public string Filler2;
    }
}

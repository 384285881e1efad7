/*
 * Reads up to 100 characters into one text field that FieldOptional lets be absent.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoBrancosTrailerArquivoV1
    {
        [FieldFixedLength(100)]
        [FieldOptional]
        public string Brancos;
    }
}

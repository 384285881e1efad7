/*
 * Catch-all record that reads any line of up to 200 characters, shorter lines included, into one
 * optional field.
 */
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros
{
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class ExtratoCnab200SafraTraillerArquivoErro
    {
        [FieldFixedLength(200)]
        [FieldOptional()]
        public string EmptyErro;
    }
}

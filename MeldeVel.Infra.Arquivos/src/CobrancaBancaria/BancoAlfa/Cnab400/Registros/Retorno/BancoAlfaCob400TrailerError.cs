/*
 * Reads a return-file line as a single 80-character Error string. AllowVariableLength lets
 * FileHelpers accept lines whose length differs from 80.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoAlfaCob400TrailerError
    {
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Error;
    }
}

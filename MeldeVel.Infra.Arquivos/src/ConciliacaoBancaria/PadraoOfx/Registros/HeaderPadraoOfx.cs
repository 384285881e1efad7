/*
 * FileHelpers record for an OFX header line: one optional field of up to 100 characters, and
 * shorter lines are allowed.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.PadraoOfx.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class HeaderPadraoOfx
    {
        [FieldFixedLength(100), FieldOptional()] 
        public string conteudo;
    }
}

/*
 * Keeps a whole line in one 240-wide string; AllowVariableLength also accepts shorter lines.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SantanderPag240SegmentoJ52Retorno
    {
        [FieldFixedLength(240)]
        public string LinhaArquivo;
    }
}

/*
 * Maps the 400-character trailer line that closes the return file: a one-column record code, 393
 * filler columns and a six-digit sequence number in columns 395–400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400.Registros
{
    [FixedLengthRecord]
    public class DdaSafraRetornoTraillerCnab400
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumSequencial;
    }
}

/*
 * Maps the trailer of a Safra CNAB 400 payments return file: a one-character record code, 393
 * characters of filler and a six-digit sequence number, 400 characters in all.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    [FixedLengthRecord()]
    public class SafraPagamentosRetornoTraillerCnab400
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

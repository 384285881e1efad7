/*
 * Extends the 400-column type 1 detail layout with a 44-column, zero-padded ChaveNfe field, giving
 * a 444-column record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob400Detalhe1444Bbm
        : BancoSantanderCob400Detalhe1Bbm
    {
        [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}

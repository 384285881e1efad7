/*
 * Maps the 400-column trailer line of type 9: the type code, 393 columns of spaces and the
 * six-digit sequence number, so 1 + 393 + 6 = 400 as ExactLength requires.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros
{
    #region Registro Trailer - Itau LSI - Tipo 9

    /// <summary>
    /// Registro Tipo 9
    /// Trailer do Arquivo Cobrança ITAÚ LSI
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob400TrailerLsInt
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }

    #endregion
}

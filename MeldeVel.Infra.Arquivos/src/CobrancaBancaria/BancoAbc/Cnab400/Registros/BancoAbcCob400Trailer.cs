using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros
{
    /// <summary>
    /// Remittance trailer: a type marker, 393 filler columns and a sequence number, 400 columns in
    /// all.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcCob400Trailer
    {
        /// <summary>
        /// Defaults to "9", which marks the trailer line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}

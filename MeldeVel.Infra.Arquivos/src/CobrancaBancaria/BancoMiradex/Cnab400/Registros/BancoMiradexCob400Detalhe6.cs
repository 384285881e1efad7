/*
 * Describes a 400-character fixed-width record of type "6" that carries only a title's Carteira,
 * agency, account and NossoNumero at positions 2-28, leaves 29-394 blank and ends with the file
 * sequence at 395-400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoMiradexCob400Detalhe6
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "6";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoAgenciaBeneficiario;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroContaCorrente;

        /// <summary>
        /// NossoNumero stays a string because twelve digits exceed int's range, and a string keeps
        /// any leading zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(366)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

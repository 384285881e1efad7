/*
 * Lays out the file trailer of a BTG CNAB 240 file, with record type "9" and counts of batches,
 * records and reconciled accounts, as a FileHelpers fixed-length record of 240 characters written
 * in declaration order: 3+4+1+9+6+6+6+205.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    using FileHelpers;

    [FixedLengthRecord()]
    public class BancoBTGCob240Trailer
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// The fill character here is '9', so any batch value shorter than four characters is
        /// left-filled with nines.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The three counts are strings right-aligned with zeros into 6 columns each, so callers
        /// supply the digits only.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasConcil;

        /// <summary>
        /// Fills columns 36 to 240.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

/*
 * Maps the 240-character closing line of the whole file, with record type 9 and three counters
 * written as zero-padded six-digit numbers.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    using FileHelpers;

    [FixedLengthRecord]
    public class Votorantim240TrailerDoArquivo
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        /// <summary>
        /// Short values are filled on the left with nines rather than zeros, so a value of 1 would
        /// be written as 9991.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteServiço;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLoteArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistroArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContas;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

/*
 * Describes a 400-column type-2 line, read and written by FileHelpers in field order. It carries
 * four 80-character free-text messages in columns 2-321, followed by the bill's wallet, branch,
 * account and NossoNumero and then the sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoAlfaCob400Detalhe2
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Columns 322-366 are right-aligned with spaces, so a short value is written after leading
        /// spaces rather than before trailing ones.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;

        /// <summary>
        /// Carteira, Agencia, ContaCorrente and NossoNumero fill columns 367-394 as zero-padded
        /// digits. NossoNumero has the same twelve-character width as in the type-1 record.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

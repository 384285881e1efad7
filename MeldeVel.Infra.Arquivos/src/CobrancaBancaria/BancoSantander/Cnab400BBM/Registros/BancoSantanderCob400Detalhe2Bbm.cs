/*
 * Describes the 400-column type 2 detail line. It holds four 80-column message fields (columns
 * 2-321) and two extra discount date and value pairs. Columns 367-400, from Carteira through
 * SequencialArquivo, are laid out exactly as in the type 7 line. Dates are plain strings the
 * caller formats, while the values go through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob400Detalhe2Bbm
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Six columns taken as given, with no date conversion; an empty value is written as
        /// "000000".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto2;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto3;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        /// <summary>
        /// Seven-column blank filler (360-366) placing Carteira at column 367.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Reserva;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        /// <summary>
        /// Unlike Agencia, which gets trailing blanks, a shorter account number here gets leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;

        /// <summary>
        /// Left-aligned with trailing blanks across 11 columns, followed by its one-column digit at
        /// 394.
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoNossoNumero;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

/*
 * Describes the 400-character type 2 detail record of the same layout. It holds four 80-position
 * texts, one of them named ChaveNotaFiscal, then two further discount dates and amounts, and the
 * carteira, agency, account and NossoNumero fields. FileHelpers lays the fields out in declaration
 * order, and their widths add up to 400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros
{
    /// <summary>
    /// The order of the field declarations is the order on the line, so moving a declaration moves
    /// its positions.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoMiradexCob400Detalhe2
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string ChaveNotaFiscal;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        /// <summary>
        /// The extra discount dates are plain six-character strings padded with zeros on the left,
        /// while their amounts go through TwoDecimalsConverter into 13 positions.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto2;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto3;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>
        /// Seven filler positions that keep NumeroCarteira and every later field at their offsets.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

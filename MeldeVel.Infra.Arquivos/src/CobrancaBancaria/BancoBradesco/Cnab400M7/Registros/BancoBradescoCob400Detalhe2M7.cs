/*
 * Describes the type-2 detail line of a CNAB 400 layout. It holds four 80-character message
 * blocks, two further discount date and value pairs, a repeat of the wallet, agency, account and
 * NossoNumero, and the sequence number. The widths total 400, and ExactLength makes FileHelpers
 * reject a line of any other length on read.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe2M7
    {
        /// <summary>
        /// The default "2" is the record-type marker that starts the line.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "2";

        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem1;

        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem2;

        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem3;

        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem4;

        /// <summary>
        /// The discount dates are held as six-character text with no date conversion, zero-padded
        /// on the left.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataDesconto2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataDesconto3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string NumeroCarteira;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public string ContaCorrente;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string ContaCorrenteDigito;

        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumero;

        /// <summary>
        /// These six characters fill positions 395 to 400.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}

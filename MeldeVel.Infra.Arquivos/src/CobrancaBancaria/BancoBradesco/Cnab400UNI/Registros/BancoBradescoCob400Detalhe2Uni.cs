/*
 * Describes the type-2 detail line of the same 400-column layout. It holds four 80-column
 * free-text messages, two more discount dates and amounts, and the carteira, agency, account and
 * NossoNumero that tie it to a detail line. Widths sum to 400, so the messages span columns 2-321
 * and SequencialArquivo ends at column 400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    // ReSharper disable InconsistentNaming
    // ReSharper disable UnaccessedField.Global
    public class BancoBradescoCob400Detalhe2Uni
    {
        /// <summary>
        /// Defaults to "2", the marker for this line type in column 1.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "2";
        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem1;
        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem2;
        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem3;
        [FieldFixedLength(80)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem4;
        /// <summary>
        /// Stored as a six-character, zero-padded string with no date conversion, so the caller
        /// formats the date. DataDesconto3 follows the same rule.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataDesconto2;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto2;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string DataDesconto3;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto3;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string NumeroCarteira;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public string ContaCorrente;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string ContaCorrenteDigito;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumero;
        /// <summary>
        /// Right-aligned with zeros in columns 395-400, like the sequence fields of the other
        /// record types.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}

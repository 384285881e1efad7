/*
 * Describes the header line, record type "0", of the 400-column remittance file. It carries the
 * operation digit, the literal and service texts, the agreement code, the company and bank names,
 * the generation date and the remittance number. The widths sum to 400, which puts Banco in
 * columns 77-79.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    // ReSharper disable InconsistentNaming
    // ReSharper disable UnaccessedField.Global
    public class BancoBradescoCob400HeaderUni
    {
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "0";
        /// <summary>
        /// An int written in one column, so only single-digit values fit the layout.
        /// </summary>
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public int Operacao;
        [FieldFixedLength(7)][FieldAlign(AlignMode.Left, ' ')] public string LiteralRemessa;
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')] public string TipoDeServico;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string LiteralServico;
        /// <summary>
        /// Right-aligned with zeros across 20 columns, so a 5-digit agreement gets 15 leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(20)][FieldAlign(AlignMode.Right, '0')] public string Convenio;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeDaEmpresa;
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')] public string Banco;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string NomeDoBanco;
        /// <summary>
        /// Written as six characters in ddMMyy form: day, month and a two-digit year.
        /// </summary>
        [FieldFixedLength(6)][FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")] public DateTime DataGeracao;
        [FieldFixedLength(8)][FieldAlign(AlignMode.Left, ' ')] public string Brancos3;
        /// <summary>
        /// Defaults to "MX" in columns 109-110, right after the eight blanks.
        /// </summary>
        [FieldFixedLength(2)][FieldAlign(AlignMode.Left, ' ')] public string IdentificacaoDoSistema = "MX";
        [FieldFixedLength(7)][FieldAlign(AlignMode.Right, '0')] public string NumeroDaRemessa;
        /// <summary>
        /// Pads columns 118-394 with blanks so the sequence number lands in the final six columns.
        /// </summary>
        [FieldFixedLength(277)][FieldAlign(AlignMode.Left, ' ')] public string Brancos4;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}

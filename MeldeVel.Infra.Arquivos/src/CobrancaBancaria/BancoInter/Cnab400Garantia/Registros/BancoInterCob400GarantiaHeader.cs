using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros
{
    /// <summary>
    /// First line of the outgoing file. Its widths add up to 400, so the ExactLength check holds.
    /// LiteralRemessa, TipoRegistro and LiteralServico have fixed defaults, and each fills its
    /// field exactly, for example "REMESSA" is 7 characters in a 7-column field. DataGeracao is
    /// written and read as ddMMyy in 6 columns, so for example 5 March 2024 becomes "050324".
    /// Brancos3 pads columns 102 to 394 so that SequencialArquivo lands in 395 to 400.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400GarantiaHeader
    {
        /// <summary>
        /// Tipo 0 Posição 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndentificacaoHeader = "0";

        /// <summary>
        /// Tipo 1 Posição 2
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        /// <summary>
        /// Tipo 0 Posição 3 a 9
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa = "REMESSA";

        /// <summary>
        /// Tipo 0 Posição 10 a 11
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "01";

        /// <summary>
        /// Tipo 2 Posição 12 a 19
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";

        /// <summary>
        /// Tipo  Posição 20 a 46
        /// </summary>
        [FieldFixedLength(27)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>
        /// Tipo 2 Posição 47 a 76
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// Tipo 2 Posição 77 a 84
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// Tipo 2 Posição 85 a 95
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tipo 2 Posição 96 a 101
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldFixedLength(6)]
        public DateTime DataGeracao;

        /// <summary>
        /// Tipo 0 Posição 102 a 394
        /// </summary>
        [FieldFixedLength(293)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Tipo 9 Posição 395 a 400
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

/*
 * Maps the header record of an outgoing file to fixed-width fields for FileHelpers. Code-like
 * fields are right-aligned and padded with zeros, and text fields are left-aligned and padded with
 * spaces. A caller fills the fields in order and the engine writes them as one line.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros
{
    /// <summary>
    /// Outgoing file header. The widths add up to 400 characters; the bank code sits at offset 76.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400DebitoCcHeader
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "0";

        /// <summary>
        /// Operacao is an Int32 written into a single zero-padded character, so only values from 0
        /// to 9 fit the width.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralServico;

        /// <summary>
        /// Right-aligned with zeros, so a short agreement code is left-padded, e.g. 12345 is
        /// written as fifteen zeros followed by 12345.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDoBanco;

        /// <summary>
        /// Uses a two-digit year in six characters, unlike the ddMMyyyy date on type-4 records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;

        /// <summary>
        /// Written after the blanks, right before the remittance number.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDoSistema = "MX"; 

        /// <summary>
        /// Zero-padded to seven characters, e.g. remittance 42 is written as 0000042.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaRemessa;

        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;

        /// <summary>
        /// Line sequence within the file, zero-padded to six characters so it ends at character
        /// 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
    }
}

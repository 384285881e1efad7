/*
 * Lays out the first 240-column line of a CNAB240 file for FileHelpers. FileHelpers writes and
 * reads the public fields in declaration order and pads each one to its FieldFixedLength with the
 * FieldAlign character. The widths add up to exactly 240, and ExactLength makes reading reject a
 * line of any other length. Changing one width or reordering fields therefore shifts every later
 * column.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSantanderCob240Header
    {
        #region Campos

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Column 8 holds this default unless a caller assigns another value, and reading replaces
        /// it with the file's character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParametroTransmissao;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// An int rather than a string, written into one column, so only 0 to 9 fit, and an unset
        /// field writes "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// Written as two-digit day, two-digit month and four-digit year with no separators; an
        /// unset DateTime still writes its default, "01010001".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;
  
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Defaults to "040" and sits in columns 164–166, after the 163 columns declared above it.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";

        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        #endregion

    }
}

/*
 * Maps the 240-column file header record of a CNAB 240 payment file to and from text through the
 * FileHelpers library, with one public field per run of columns in declaration order. The widths
 * add up to exactly 240: record type (1), bank code (3), batch (4), company registration and
 * account data, company and bank names, file code, generation date and time, sequence and layout
 * code. Numeric text fields are right-aligned and zero-filled, and alphanumeric ones are
 * left-aligned and space-filled, so a bank code of "1" is written as "001" and an agency of "123"
 * as "00123". TipoDeRegistro defaults to "0" and LayoutDoArquivo to "010", so only the varying
 * values need setting before a write.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros
{
    /// <summary>
    /// With ExactLength, FileHelpers rejects a line on read unless it is exactly as long as the
    /// summed field widths, here 240, so changing, adding or removing any width shifts every later
    /// column and breaks both reading and writing. DataDeGeracao keeps only ddMMyyyy and
    /// HoraDaGeracao keeps only HHmmss, so the generation moment is split across two DateTime
    /// fields and each one writes only its own part.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240HeaderArquivo
    {
        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        /// <summary>
        /// Branco
        /// </summary>
        /// <example>' '</example>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 1: CPF
        /// 2: CNPJ
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        /// <summary>
        /// Zeros
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(69), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "010";
    }
}

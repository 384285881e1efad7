/*
 * Describes, as a FileHelpers fixed-length record, the file header line (record type "0") of a
 * CNAB 240 file for bank code 104. Each attribute-marked field is one column, read and written in
 * declaration order. The widths add up to exactly 240, so moving, adding or resizing a field
 * shifts every later column. Fields with initializers carry fixed header values, and the rest keep
 * their type defaults unless assigned.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros
{
    /// <summary>
    /// With no mode given, FileHelpers expects each line to be exactly the record length when
    /// reading.
    /// </summary>
    [FixedLengthRecord()]
    public class Caixa240HeaderArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "104";


        /// <summary>
        /// LoteDeServico is a string here, zero-padded on the left, so "0" is written as "0000";
        /// the other records declare it as an int.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Brancos fields are filler columns, and their left alignment with spaces turns an
        /// unassigned filler into blanks of the stated width (nine here).
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A one-character int with no FieldAlign takes the default left alignment with spaces, so
        /// only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        /// <summary>
        /// Zero-padded to 14 characters, so an 11-digit number gains three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParametroTransmissao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoAmbiente;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Zeros1 is padding filled with '0', so it is written as "0000" when unassigned.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// The agency and account block is 5+1+4+8 digits, each zero-padded. It is followed by two
        /// one-character check columns that are space-padded instead.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OperacaoConta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// "CAIXA" has five characters, so 25 trailing spaces complete the 30-character column.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "CAIXA";

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Like TipoDeInscricaoDaEmpresa, this is a bare one-character int column, so only a single
        /// digit fits.
        /// </summary>
        [FieldFixedLength(1)]
        public int CodigoDaRemessaOuRetorno;

        /// <summary>
        /// Generation date and time are separate DateTime fields. This one writes only day, month
        /// and four-digit year, and the next writes only hours, minutes and seconds, so 14:30:05
        /// becomes "143005".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        /// <summary>
        /// Six zero-padded digits: sequence 7 is written "000007", and values above 999999 do not
        /// fit.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo;

        /// <summary>
        /// The initialized values already fill their widths of 3 and 5 characters, so padding adds
        /// nothing to them.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaVersaoDoLayout = "080";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeDaGravacaoDoArquivo = "01600";

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoReservadoAoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoReservadoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// UsoEsclusivoVans is zero-padded, unlike the blank fillers around it.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoEsclusivoVans;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// This is the last column, ending at character 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;
    }
}

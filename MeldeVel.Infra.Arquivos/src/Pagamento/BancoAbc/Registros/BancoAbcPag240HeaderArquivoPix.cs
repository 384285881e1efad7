/*
 * Binds a 240-character file header line to public fields through FileHelpers in declaration
 * order. Compared with BancoAbcPag240HeaderArquivo it keeps date and time as zero-padded strings,
 * adds CodigoDoConvenio, separate AgenciaDv and ContaDv check fields and NumeroSequencialArquivo,
 * and ends with VersaoDoLayout defaulting to 103. The widths still total 240, which ExactLength
 * requires when reading.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    ///FEBRABAN PAD 240 - HEADER ARQUIVO...BCO ABC BRASIL S.A. 
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240HeaderArquivoPix
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// CodigoDoConvenio is right-aligned with spaces, so a shorter code is preceded by blanks
        /// rather than followed by them.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string CodigoDoConvenio;
        /// <summary>
        /// Right-aligned with zeros, so a short value gets leading zeros.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDv;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string ContaDv;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "BCO ABC BRASIL";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoArquivoRemessaRetorno;
        /// <summary>
        /// Unlike the DateTime in BancoAbcPag240HeaderArquivo, this date is plain text: the caller
        /// formats it, and an empty value becomes 00000000.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDeGeracao;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDaGeracao;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialArquivo;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DesidadeTransacaoArquivo;
        /// <summary>
        /// Declared after the sequence and Desidade fields, so it sits in positions 169 to 171; the
        /// blank line between attribute and field changes nothing.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]

        public string VersaoDoLayout = "103";
        [FieldFixedLength(69), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}

/*
 * Maps the file header record of a CNAB 240 billing file for FileHelpers, which reads or writes
 * the public fields in declaration order as fixed-width slots. The widths add up to 240
 * characters. On writing, each FieldAlign sets the side and character used to pad a short value.
 * The initialized fields give a new instance its constant values until a caller or a read replaces
 * them.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Field order is the layout. Moving a declaration shifts every column after it, and changing a
    /// width breaks the 240-character total.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSafraCob240Header
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        /// <summary>
        /// Record type 0 marks the file header. The lot header defaults to 1 and both detail
        /// segments default to 3.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        /// <summary>
        /// Filler: with left alignment and space padding, a null or empty value becomes nine
        /// blanks.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;
        /// <summary>
        /// This header gives the inscription number 14 digits, while the lot header gives it 15. A
        /// value copied into both gets one extra leading zero in the lot header.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// An int in a one-character, zero-padded slot, so only the values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;
        /// <summary>
        /// Written as day, month and four-digit year with no separators, which is exactly eight
        /// characters. Unlike a string field, a DateTime cannot be left blank.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        /// <summary>
        /// Right alignment with space padding puts the blanks to the left of a short value. The
        /// filler fields do the reverse.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDaEmpresa;
        /// <summary>
        /// The layout code and density have defaults, so a caller only sets them to change them.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo="103";
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade="01600";
    }
}

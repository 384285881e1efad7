using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros
{
    /// <summary>
    /// File header record. Fields are written in declaration order, so the record type and the
    /// literals open the line (columns 1-26) and the system id sits in columns 109-110.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderCob400HeaderBbm
    {
        /// <summary>
        /// The field initializers supply the constant text, so callers do not need to set these
        /// fields for output.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Written as a single digit; a value of 10 or more does not fit the width.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa = "REMESSA";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico = "01";

        /// <summary>
        /// "COBRANCA" is space-padded to 15 columns.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";

        /// <summary>
        /// Right-aligned with zeros to 20 columns.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Six characters in ddMMyy form, so only a two-digit year is stored.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoSistema = "MX";

        /// <summary>
        /// Zero-padded; for example, remittance 42 is written as 0000042.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRemessa;

        /// <summary>
        /// Blank filler of 277 columns, ending at column 394 before the sequence.
        /// </summary>
        [FieldFixedLength(277), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

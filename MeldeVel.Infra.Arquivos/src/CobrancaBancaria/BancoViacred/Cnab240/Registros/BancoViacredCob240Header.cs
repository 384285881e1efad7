/*
 * Maps the file header line of a 240-column CNAB remittance layout onto a FileHelpers fixed-length
 * record, so the engine can write an instance as one line or parse one line back into it. Fields
 * are laid out in declaration order, and their widths add up to exactly 240. With
 * FixedMode.ExactLength, a line of any other length fails to parse. Fields marked Right with '0'
 * are zero-filled on the left, and fields marked Left with ' ' are space-filled on the right.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoViacredCob240Header
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// Fourteen positions here, while the batch header gives the same inscription number
        /// fifteen, so the same value comes out with one leading zero fewer in this line.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// The built-in date converter writes day, month and four-digit year with no separators,
        /// which fills all eight positions; reading expects the same pattern.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// The initializer, like the one on Densidade, supplies a constant that is written unless
        /// the caller overwrites it; when a line is parsed, the text read from the file replaces
        /// it.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "087";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";

        /// <summary>
        /// Right alignment with a space pad puts the blanks on the left, unlike the left-aligned
        /// text fields around it; the same holds for ReservadoEmpresa.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoEmpresa;

        /// <summary>
        /// Closes the record at column 240; the pad character here is a space, so an empty value
        /// becomes 29 blanks.
        /// </summary>
        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;
    }
}

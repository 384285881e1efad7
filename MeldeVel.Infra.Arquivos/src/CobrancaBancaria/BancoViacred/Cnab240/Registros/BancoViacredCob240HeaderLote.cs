/*
 * Describes the batch header line, record type "1", in the same 240-column layout as the file
 * header, for reading and writing through FileHelpers. Positions follow field declaration order
 * and add up to 240, and ExactLength rejects lines of any other length on read. Company
 * inscription, agreement code, agency and account repeat the file header's widths except the
 * inscription, which widens to fifteen digits. Two 40-character message slots and return and date
 * fields follow.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoViacredCob240HeaderLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Constant batch layout version written into the line unless the caller sets another; a
        /// parsed line overwrites it.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "045";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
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

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSeqRetorno;

        /// <summary>
        /// Goes through the ddMMyyyy date converter, so it must hold a real date; unlike
        /// DataCredito it cannot be left blank as zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        /// <summary>
        /// Kept as a string rather than a DateTime, so an empty value is written as eight zeros
        /// instead of needing a real date; any date placed here must already be formatted as text.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// Thirty-three blanks that bring the line to column 240.
        /// </summary>
        [FieldFixedLength(33), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}

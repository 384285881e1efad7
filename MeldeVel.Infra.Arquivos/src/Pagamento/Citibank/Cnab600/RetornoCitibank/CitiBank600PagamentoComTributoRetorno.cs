/*
 * Maps one 1100-character line of a Citibank CNAB 600 return file onto public fields that
 * FileHelpers fills by position. RetornoCitibankCnab600 chooses this class when a line starts with
 * "076" and is exactly 1100 characters long. The declared widths add up to exactly 1100, so this
 * layout and the length test in SeForPagamentoComTributo must change together. The reader takes
 * the account, sequence, debit branch, amount, return codes, NossoNumero, SeuNumero and
 * authentication from it to build payment transactions and the account header.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600.RetornoCitibank
{
    /// <summary>
    /// FileHelpers reads the fields in declaration order, each taking its FieldFixedLength
    /// characters, so inserting, removing or reordering a field shifts every later offset.
    /// FieldAlign only sets the pad side and character for writing; with no trim attribute, string
    /// fields are read at full width, padding included.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBank600PagamentoComTributoRetorno
    {
        /// <summary>
        /// Positions 1–3; in records read by RetornoCitibankCnab600 this holds "076", because the
        /// selector accepts no other prefix.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente;

        /// <summary>
        /// Positions 4–13; PreencheHeader copies it into the account number of the ContaCorrente.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCliente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipodeConta;

        /// <summary>
        /// Positions 16–21, parsed in yyMMdd form by the FileHelpers date converter; text that is
        /// not a valid date, such as all zeros, makes the conversion fail. The reader uses this one
        /// value as both the payment date and the due date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciaCliente;

        /// <summary>
        /// Positions 40–49, parsed as int, so "0000000042" becomes 42; ten digits above
        /// int.MaxValue (2147483647) fail conversion. PreencheHeader copies it to
        /// CodigoDeOrigemDoArquivo.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SeguenciaDoPagamento;

        /// <summary>
        /// Position 50; it becomes the only return code when Ocorrencia yields no entries.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusPagamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMoeda;

        /// <summary>
        /// Positions 55–71, converted by TwoDecimalsConverter into the transaction's
        /// ValorDoPagamento.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Descricao1;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Descricao2;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Descricao3;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Descricao4;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaContabilPagamento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoProdutoPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinanceiroPagamento;

        /// <summary>
        /// Kept as raw text and not read by RetornoCitibankCnab600, which takes the due date from
        /// DataDoPagamento instead.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataVencimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FilialDestino;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBeneficiario;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjBeneficiario;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteBeneficiarioCitibank;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaBeneficiarioCitibank;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoBeneficiario;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaBeneficiario;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBancoBeneficiario;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CepBancoBeneficiario;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaBeneficiarioOutrosbancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TpoContaBeneficiarioOutrosbancos;

        [FieldFixedLength(42)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado9;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado10;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDocumento;

        /// <summary>
        /// Positions 535–540, converted as yyMMdd even though the reader ignores it, so an invalid
        /// date here still fails the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataEntradaPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string HoraEntradaPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado5;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado6;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado7;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado12;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado13;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado14;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciaBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRejeicao;

        /// <summary>
        /// Positions 617–618; the reader passes it to ListaDeStringsPorGroupDe(2) to fill
        /// OcorrenciasDeRetorno.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado15;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ispb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IbanFlag;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        /// <summary>
        /// Positions 644–647; this is the only source of the branch number, which PreencheHeader
        /// sets when the file has at least one 1100-character record.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaContaDebito;

        /// <summary>
        /// Positions 648–711; copied to AutenticacaoDoPagamento, with null replaced by an empty
        /// string.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoPagamento;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UltimaAtualizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado16;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado17;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeTributo;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusPagamento2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BancoPagador;

        /// <summary>
        /// Positions 929–942; copied as read to NossoNumero, while 500-character records get a
        /// single space.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Positions 943–962; this field, not ReferenciaCliente, becomes the transaction's
        /// SeuNumero.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Positions 963–1100; they fill the line out to the 1100 characters that the selector
        /// requires.
        /// </summary>
        [FieldFixedLength(138)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}

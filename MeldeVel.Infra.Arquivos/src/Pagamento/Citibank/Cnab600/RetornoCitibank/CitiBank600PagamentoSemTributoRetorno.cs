/*
 * Maps one 500-character line of a Citibank CNAB 600 return file onto fields that FileHelpers
 * fills by position. RetornoCitibankCnab600 chooses this class when a line starts with "076" and
 * is exactly 500 characters long. The declared widths add up to 500, so this layout and
 * SeForPagamentoSemTributo must change together. Compared with the 1100-character layout, several
 * shared fields are narrower, and there is no debit branch, authentication or NossoNumero. The
 * reader therefore fills those parts of a transaction with fixed values.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600.RetornoCitibank
{
    /// <summary>
    /// Fields are read in declaration order, so changing any width or the order moves every later
    /// offset.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBank600PagamentoSemTributoRetorno
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCliente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipodeConta;

        /// <summary>
        /// Positions 16–21 in yyMMdd form; an invalid date, such as all zeros, fails conversion.
        /// The reader uses it as both the payment date and the due date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Positions 22–23; this field is two characters here but three in the 1100-character
        /// layout, so offsets differ between the two classes from this point on.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDoPagamento;

        /// <summary>
        /// Positions 24–38; copied to the transaction's SeuNumero.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Positions 39–48, parsed as int; PreencheHeader uses it as CodigoDeOrigemDoArquivo only
        /// when the file has no 1100-character record.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SeguenciaDoPagamento;

        /// <summary>
        /// Position 49; it becomes the only return code when Ocorrencia yields no entries.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusPagamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMoeda;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Descricao1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Descricao2;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaContabilPagamento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoProdutoPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinanceiroPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Reservado3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FilialDestino;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjBeneficiario;

        /// <summary>
        /// Positions 204–283; becomes the name of the transaction's Cedente.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteBeneficiario;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaBeneficiario;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoBeneficiario;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado7;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado8;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBancoBeneficiario;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CepBancoBeneficiario;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaBeneficiarioOutrosbancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TpoContaBeneficiarioOutrosbancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado9;

        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado10;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado11;

        /// <summary>
        /// Positions 411–416, converted as yyMMdd even though the reader ignores it, so an invalid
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

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado14;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRejeicao;

        /// <summary>
        /// Positions 493–494, padded on the right with zeros when written, unlike the
        /// 1100-character layout. The reader splits it with ListaDeStringsPorGroupDe(2) into
        /// OcorrenciasDeRetorno.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Positions 495–500; they bring the line to the 500 characters the selector requires.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado15;
    }
}

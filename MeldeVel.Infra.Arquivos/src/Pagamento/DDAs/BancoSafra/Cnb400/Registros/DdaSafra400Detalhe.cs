/*
 * Describes one DDA detail line for FileHelpers. Fields are read in declaration order, each taking
 * exactly its FieldFixedLength width, so the widths add up to 400 and each field's offset is the
 * sum of the widths before it. The reader's selector depends on these offsets. FieldAlign gives
 * each field's padding side and character.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400.Registros
{
    /// <summary>
    /// Reordering, adding or resizing any field shifts every later offset and breaks the positional
    /// checks in the reader.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaSafra400Detalhe
    {
        /// <summary>
        /// Offset 0; the reader only treats lines starting with 1 as details.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        /// <summary>
        /// Offsets 1 to 2; the reader converts this to int to choose CPF or CNPJ formatting for
        /// NumInscricao.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodAgencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivoBanco;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivoCliente;

        /// <summary>
        /// Offsets 62 to 75; trimmed and formatted as a CNPJ to become the supplier's registration
        /// number.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFornecedor;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDocumento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Offset 89; the reader requires 1 here to accept the line as a detail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoExclusivoBanco2;

        /// <summary>
        /// Offsets 90 to 97; the eight digits are parsed as ddMMyyyy for the issue date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Offset 107; together with CodigoOcorrencia at 108 to 109 it must read K11 for the line
        /// to be classified as a detail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOperacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        /// <summary>
        /// Offsets 116 to 130; becomes the transaction's document number.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumeroDda;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TituloNegociado;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNegociacao;

        /// <summary>
        /// Offsets 143 to 145; becomes the supplier account's bank code.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCedente;

        /// <summary>
        /// Offsets 146 to 151, parsed as ddMMyy for the due date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Offsets 152 to 164. TwoDecimalsConverter turns the text into the amount, and the other
        /// 13-character amount fields use the same converter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCompromisso;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosCompromisso;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal MultaCompromisso;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFornecedor;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        /// <summary>
        /// Offsets 251 to 264; a decimal with no converter, so FileHelpers' default decimal
        /// conversion applies, with space padding on the right.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public decimal CnpjCpfSacado;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Offsets 281 to 286, parsed as ddMMyy. A result of DateTime.MinValue leaves the
        /// transaction without a first discount date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto;

        /// <summary>
        /// Offsets 287 to 299; becomes the transaction's first discount amount.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        /// <summary>
        /// Offsets 300 to 343; the 44 characters become the transaction's barcode.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Fixo2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimentoBoleto;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento2;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Offset 383, one character; the reader maps R$ to currency code 1 and anything else to 0.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Offsets 394 to 399, which close the 400-character line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}

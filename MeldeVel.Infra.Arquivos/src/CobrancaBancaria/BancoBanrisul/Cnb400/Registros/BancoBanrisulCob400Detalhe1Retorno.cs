/*
 * Maps one 400-character detail line of a return file onto fields through FileHelpers. The
 * declaration order of the fields fixes their positions, and their widths add up to exactly 400.
 * Widening or narrowing any field therefore shifts every later one unless another field is
 * adjusted. Date and money fields are converted while reading; the other values stay as raw text.
 */
using System;
using FileHelpers;
using FileHelpers.Events;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros
{
    [FixedLengthRecord()]
    public class BancoBanrisulCob400Detalhe1Retorno
    {
        /// <summary>
        /// Defaults to "1" so a new instance carries the detail type; a line read from a file
        /// overwrites it with the file's character.
        /// </summary>
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;
        [FieldFixedLength(13)][FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCedente;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Left, ' ')]
        public string EspecieCobranca;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(25)][FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBeneficiario;
        /// <summary>
        /// Positions 63 to 72; right-aligned with space padding, unlike the zero padding of the
        /// numeric fields.
        /// </summary>
        [FieldFixedLength(10)][FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBeneficiarioBanco;
        [FieldFixedLength(22)][FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContrato;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')]
        public string TipoCarteira;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        /// <summary>
        /// Positions 111 to 116; the field is a non-nullable DateTime, so its six characters must
        /// parse with the ddMMyy pattern, read as day, month and year in pairs of digits.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')][FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataPagamento;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;//Seu Número
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero2;//Nosso Número
        /// <summary>
        /// Kept as text, unlike DataPagamento, so a blank or zero-filled due date loads without
        /// date parsing; DataCreditoConta is handled the same way.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Left, ' ')]
        public string DataVencimentoTitulo;//Data de Vencimento do Título	999999
        /// <summary>
        /// The 13 characters are turned into a decimal by TwoDecimalsConverter, so the scale
        /// applied to the digits is set by that converter; the later money fields use it too.
        /// </summary>
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;//Valor do Título	13v99
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')]
        public string Banco;//Banco Cobrador	9(3)
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')]
        public string Agencia;//Agência Cobradora	9(5)
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;//Tipo de Documento	9(2)
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDespesas;//Despesa de Cobrança	13v99
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;//Outras Despesas	13v99
        /// <summary>
        /// Filler at positions 202 to 227, separating OutrasDespesas from ValorAbatimento.
        /// </summary>
        [FieldFixedLength(26)][FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;//Valor do Abatimento	13v99
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;//Desconto	13v99
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;//Valor Pago	13v99
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;//Juros de Mora	13v99
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroRecebimento;//Outros Recebimentos	13v99
        [FieldFixedLength(03)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;//Brancos
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')]
        public string DataCreditoConta;//Data do Crédito
        [FieldFixedLength(41)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;//Brancos
        /// <summary>
        /// Positions 343 and 344 hold these two one-character codes, stored as text.
        /// </summary>
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')]
        public string FormaDePagamento;//Form de Pagamento
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')]
        public string CanalDePagamento;//Canal de Pagamento
        [FieldFixedLength(38)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;//Brancos
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')]
        public string MotivoOcorrencia;//Motivo da Ocorrência
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;//Brancos
        /// <summary>
        /// Last six characters, positions 395 to 400, kept as text so leading zeros survive.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;//Sequencial do Registro	
    }
}

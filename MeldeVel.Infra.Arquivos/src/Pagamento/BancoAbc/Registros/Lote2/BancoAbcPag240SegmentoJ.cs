using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote2
{
    /// <summary>
    /// Classe que corresponde ao Segmento J do arquivo de retorno do Banco do Abc
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoJ
    {
        #region [ Campos públicos ]
        /// <summary>
        /// 3.J - Codigo do banco - [3-246]
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// 4.J - Tipo do serviço - [1-3] Pagamento de Contas e Tributos.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// 5.J - Tipo de registro - [1-3]
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; 

        /// <summary>
        /// 6.J - Tipo de Segmento - [1-J] Código de barras para títulos de cobrança
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;      

        /// <summary>
        /// 7.J - Segmento - [1-J]
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "J";       

        /// <summary>
        /// 8.J - Tipo de Movimento - [3-0] Inclusão
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;      

        /// <summary>
        /// 9.J - Código de Barras - Código de barras - [6-44]
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;    

        /// <summary>
        /// 10.J - Código de Barras - Nome do Beneficiário - [50-30]
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;     

        /// <summary>
        /// 11.J - Data de vencimento - [80-8]
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDeVencimento;      

        /// <summary>
        /// 12.J - Valor do titulo - [88-15]
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;      

        /// <summary>
        /// 13.J - Valor do desconto mais abatimentos - [103-15]
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;     

        /// <summary>
        /// 14.J - Valor do acrescimo (Multa+Mora+Acrescimo) - [118-15]
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;     

        /// <summary>
        /// 15.J - Data do pagamento (DDMMAAAA) - [133-8]
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;    

        /// <summary>
        /// 16.J - Valor do pagamento - [123-15]
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;      

        /// <summary>
        /// 17.J - Número de uma inscrição do favorecido - [156-14]
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoFavorecido;

        /// <summary>
        /// 18.J - Zeros - [170-1]
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// 19.J - Seu número - [171-20]
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;   

        /// <summary>
        /// 20.J - Tipo de uma inscrição do favorecido - [191-1]
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoFavorecido;

        /// <summary>
        /// 21.J - Brancos - [192-12]
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// 22.J - Nosso número - [204-20]
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// 23.J - Ocorrencias
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
        #endregion [ Campos públicos ]
    }
}

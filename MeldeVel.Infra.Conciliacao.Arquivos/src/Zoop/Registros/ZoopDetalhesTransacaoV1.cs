using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop.Registros
{
    /// <summary>
    /// Transaction record, type "2". QuantidadeParcela is the only int field in these records:
    /// FileHelpers converts the two digits, so "03" becomes 3, and non-numeric text fails the read
    /// instead of being kept as a string. The other amounts stay strings in cents.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class ZoopDetalhesTransacaoV1
    {
        #region atributos da classe
        /// <summary>
        /// Controle interno nosso para remontar o arquivo original que eles enviaram.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
        /// <summary>
        /// 0 – Header de Arquivo
        /// 1– Detalhe do Estabelecimento
        /// 2 – Detalhe da Transação
        /// 3 – Detalhe Recebível 
        /// 4 – Ajuste Financeiro 
        /// 9 – Rodapé
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        /// <summary>
        /// ID da transação número único de transação na Zoop
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorTransacao;
        /// <summary>
        /// Código de autorização da transação na adquirente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroAutorizacao;
        /// <summary>
        /// ID da transação na adquirente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdAutorizador;
        /// <summary>
        /// NSU da transação na adquirente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NsuAutorizacao;
        /// <summary>
        /// Data da operação YYYYMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;
        /// <summary>
        /// Hora da operação HHMMSS
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;
        /// <summary>
        /// Valor da operação em centavos.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorBruto;
        /// <summary>
        /// Valor da taxa da operação cobrada em centavos.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxa;
        /// <summary>
        /// Valor da taxa do MarketPlace
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaMarketplace;
        /// <summary>
        /// Valor líquido da transação.
        /// </summary> 
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorLiquido;
        /// <summary>
        /// 00	00
        /// 01	01
        /// ...	...
        /// 48	48
        /// 99	99
        /// Número de parcelas que a transação foi dividida.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeParcela;
        /// <summary>
        /// Código da Bandeira no Emissor do plástico, pode ser utilizado na hora de agruparmos as transacoes na conciliacao.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;
        /// <summary>
        /// A transação pode conter o valor da venda e da taxa de serviço, para entender o número de recebíveis dentro da mesma transação.
        /// Inicia pelo 1. 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantRecebiveis;
        /// <summary>
        /// Tipo da transação
        /// 1. Credito
        /// 2. Debito
        /// 3. Boleto
        /// 4. Wallet
        /// 5. Voucher
        /// 6. Pix Checkout
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;
        /// <summary>
        /// Meio de captura no PDV
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;
        /// <summary>
        /// 0 - Lojista
        /// 1 - Emissor
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParceladoEmissor;
        /// <summary>
        /// Identificação da:
        /// Transação (Nas vendas pela API)
        /// Id da loja (No caso do Toit/SmartPOS)
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorReferencia;
        /// <summary>
        /// Terminal em que a venda foi realizada;
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTerminal;
        #endregion
    }
}

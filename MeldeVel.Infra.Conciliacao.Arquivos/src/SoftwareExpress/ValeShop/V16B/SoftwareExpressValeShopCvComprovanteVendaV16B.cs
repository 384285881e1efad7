using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    /// <summary>
    /// One line of the sale receipt (CV) record, read in declaration order. The widths sum to
    /// 2+15+12+8+6+1+8+1+1+11+11+11+19+2+2+12+11+11+11+3+6+11+12+6 = 193 characters. There are two
    /// amount groups: the sale totals (VendaBruta, ValorDesconto, VendaLiquida) and the
    /// per-instalment values (ValorBrutoParcela and the two after it). Each is converted by
    /// Convert2Decimal over an 11-character slice. Dates and times stay as strings, so malformed
    /// values pass through unchecked. NumeroDoCartao is zero-padded to 19 characters, so shorter
    /// card numbers arrive with leading zeros.
    /// </summary>
    [FixedLengthRecord]
    public class SoftwareExpressValeShopCvComprovanteVendaV16B
    {
        // CV Comprovante de Venda
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        // Número do PV.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        // Número NSU da transação original
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        // Data de Transação original AAAAMMDD
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        // Hora da transação original HHMMSS
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /* Tipo de Lançamento:
        1 - Á vista
        2 - Parcelado Emissor
        3 - Parcelado Estabelecimento
        4 - Débito
        5 - Recebimento
        6 - Outros
        7 - Recebimento Fácil
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        // Preencher com Data de sistema da rede AAAAMMDD
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        /* Produto
        C - Crédito
        D - Débito
        V - Outros
        P - PIX
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Produto;

        /* Meio Captura
        1 - Manual
        2 - Mag Stripe
        3 - Código de Barras
        4 - Chip
        5 - Chip Contactless
        6 - Mag Stripe Contactless
        7 - Código QR (pix)
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        // Valor bruto da Venda, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        // Valor do desconto da Venda, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        // Valor líquido da Venda, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaLiquida;

        // Número do Cartão
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        // Número da Parcela PP até NN, onde NN é o número total de parcelas pactuadas entre o Estabelecimento e o Portador. Desta forma, se a compra foi feita em  06
        // vezes, as parcelas vão compor os seguintes NSU’s 01 (de 01 até 06), 02 (de 02 até 06), 03 (de 03 a 06) 04 (de 04 a 06) e 05 (de 05 e 06).
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        // Número de parcelas em que a compra foi pactuada
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        // Número NSU da Parcela
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuParcela;

        // Valor bruto da Parcela, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        // Valor do Desconto da Parcela, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoParcela;

        // Valor Liquido da Parcela, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        // Código do Banco
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Código da Agência
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // Número da Conta do Estabelecimento
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left)]
        public string ContaCorrente;

        // Código de Autorização da Operação
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoAutorizacao;

        // Sequencial do Registro Inicia em 1 e é incrementat a cada registro
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    [FixedLengthRecord()]
    public class DdaDetalheLoteSegmentoG
    {
        /// <summary>
        /// Código do banco
        /// </summary>
        /// <remarks>
        /// Código da carteira de cobrança ou número do banco na Câmara de Compensação.
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;
        /// <summary>
        /// Código do lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial de lote do arquivo, que o identifica na mesma seqüência do arquivo.
        /// O primeiro lote é 0001, o segundo é 0002 etc. até o último lote.
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Tipo de registro
        /// </summary>
        /// <remarks>
        /// Posição: 008 a 008.
        /// Valor Fixo = 3
        /// </remarks>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número do registro no lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial do registro dentro do lote, na mesma seqüência do arquivo.
        /// O primeiro registro de header de lote dentro do lote é 0001, o segundo 0002 etc. até o último registro do lote.        
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        /// <summary>
        /// Código do segmento
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "G";

        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        /// <summary>
        /// Código de movimento
        /// </summary>
        /// <remarks>
        /// Valor Fixo = 00
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        /// <summary>
        /// Número banco câmara compensadora
        /// </summary>
        /// <remarks>
        /// Número do banco na câmara de compensação. Caso o número seja inferior a 3 (três) posições, o mesmo deve ser complementado com zeros a esquerda.
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBancoCamaraCompensadora;
        /// <summary>
        /// Código da moeda na posição do cód barras
        /// </summary>
        /// <remarks>
        /// Válido para Carta de Correção (D) e Carta de Correção em Desconto (E)
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoedaCodigoBarras;
        /// <summary>
        /// DAC
        /// </summary>
        /// <remarks>
        /// Válido para Carta de Correção (D) e Carta de Correção em Desconto (E)
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;
        /// <summary>
        /// Fator de vencimento
        /// </summary>
        /// <remarks>
        /// Base 07/10/1997, Variação: 1000 a 9999
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FatorVencimento;
        /// <summary>
        /// Valor
        /// </summary>
        /// <remarks>
        /// Corresponder ao valor real do título. Não deverá fazer parte deste campo indicação de centavos.
        /// </remarks>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Valor;
        /// <summary>
        /// Campo livre
        /// </summary>
        /// <remarks>
        /// Campo livre de utilização do Cliente.
        /// Preenchimento Obrigatório para Bradesco
        /// </remarks>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CampoLivre;
        /// <summary>
        /// Tipo de inscrição do cedente
        /// </summary>
        /// <remarks>
        /// 1 Cpf ou 2 Cnpj
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoCedente;
        /// <summary>
        /// Número da inscrição do cedente
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCedente;
        /// <summary>
        /// Nome do cedente (beneficiário)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeCedente;
        /// <summary>
        /// Data de vencimento
        /// </summary>
        /// <remarks>
        /// Informar a data de vencimento do boleto.
        /// Formato: DDMMAAAA
        /// </remarks>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;
        /// <summary>
        /// Valor nominal do título
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNominalTitulo;
        /// <summary>
        /// Quantidade de moeda
        /// </summary>
        /// <remarks>
        /// Deve ser preenchido nos casos em que a moeda do boleto seja Yepe, e Fundo de Investimento Imobiliário.
        /// </remarks>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        /// <summary>
        /// Código da moeda
        /// </summary>
        /// <remarks>
        /// Obter junto ao seu Gestor de Negócio, a codificação dos itens deste campo
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoMoeda;
        /// <summary>
        /// Número do documento de cobrança
        /// </summary>
        /// <remarks>
        /// Campo que identifica a Carteira de Cobrança do Sr. Cliente no Bradesco
        /// </remarks>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumentoCobranca;
        /// <summary>
        /// Agência de cobrança
        /// </summary>
        /// <remarks>
        /// Agências Bradesco: Mesma indicação contida no Segmento P. Caso a agência arrecadadora seja de outro banco, informar zeros
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;
        /// <summary>
        /// Dígito verificador da agência
        /// </summary>
        /// <remarks>
        /// Agências Bradesco: Mesma indicação contida no Segmento P. Caso a agência arrecadadora seja de outro banco, informar zeros
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDigito;
        /// <summary>
        /// Praça de cobrança
        /// </summary>
        /// <remarks>
        /// Referente ao item 09 do layout, informar o código da praça sacado.
        /// </remarks>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string PracaCobranca;
        /// <summary>
        /// Carteira da cobrança
        /// </summary>
        /// <remarks>
        /// Mesma indicação do Segmento P.
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CarteiraCobranca;
        /// <summary>
        /// Espécie do título
        /// </summary>
        /// <remarks>
        /// Mesma indicação contida no Segmento P.
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int EspecieTitulo;
        /// <summary>
        /// Data de emissão do título
        /// </summary>
        /// <remarks>
        /// Mesma indicação contida no Segmento P.
        /// </remarks>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoTitulo;
        /// <summary>
        /// Juros de mora (por dia de atraso)
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDeMora;
        /// <summary>
        /// Código do desconto 1
        /// </summary>
        /// <remarks>
        /// Código do 1º Desconto indicado no (s) campo (s) :
        /// - Novo Modelo (Remessa) = Desconto 1c - G049
        /// - Modelo Antigo (Carta de Correção) = Informação de documento e código de ajuste 4 (baseado na C045) 
        /// 
        /// O Banco Bradesco pode receber até 3 Códigos de Descontos/Abatimentos/Subsídio.
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo1Desconto;
        /// <summary>
        /// Data do desconto 1
        /// </summary>
        /// <remarks>
        /// Data limite para concessão de Código do 1º Desconto ou Código Desconto gerado.
        /// Formato : DDMMAAAA
        /// </remarks>
        [FieldFixedLength(8)]
        public string Data1Desconto;
        /// <summary>
        /// Valor/Percentual/Quantidade a ser concedido
        /// </summary>
        /// <remarks>
        /// Em percentual: transmitir o valor que a multiplicação do percentual a ser concedido pelo valor do título representa. Não deve fazer parte deste campo indicação de centavos.
        /// </remarks>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor1Desconto;
        /// <summary>
        /// Código protesto
        /// </summary>
        /// <remarks>
        /// Caso deseje protestar o título informe: 3
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;
        /// <summary>
        /// Nº de dias para protesto (boleto novo)
        /// </summary>
        /// <remarks>
        /// Preenchimento obrigatório caso o Código Protesto seja diferente de zeros.
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDiaProtesto;
        /// <summary>
        /// Data limite para juros mora
        /// </summary>
        /// <remarks>
        /// FORMATO: DDMMAAAA
        /// Observação: Para cobrar juros de mora a taxa deve ser maior que zero.
        /// </remarks>
        [FieldFixedLength(8)]
        public string DataLimiteProtesto;
        /// <summary>
        /// Juros de mora por dia/taxa
        /// </summary>
        /// <remarks>
        /// 0 (ZERO) – VALOR DO CAMPO J002
        /// 1 (UM) – VALOR EM MOEDA (Conforme campo J003)
        /// 2 (DOIS) – TAXA MENSAL (Conforme campo J004)
        /// 3 (TRÊS) – ISENTO
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJurosMora;
        /// <summary>
        /// Sequencia
        /// </summary>
        [FieldHidden]
        public int Sequencia;

    }
}

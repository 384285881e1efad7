using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any line whose length differs from the sum of the field
    /// widths, which here is 400. Changing a width without compensating elsewhere breaks both
    /// reading and writing. Fields are laid out in declaration order, so reordering members moves
    /// columns.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe1Ser
    {
        /// <summary>
        ///  ‘1’ Identificação do registro de transação
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Código da agência onde a empresa mantém a conta de débito automático (ZEROS: quando não for débito automático)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// Dígito verificador da agência de débito automático (BRANCO quando não for débito automático)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        /// <summary>
        /// Razão da conta corrente. Preencher com zeros se a empresa não possui conta corrente (débito automático)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        /// <summary>
        /// Número da conta corrente onde a empresa mantém a débito automático (ZEROS: quando não for débito automático)
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        /// <summary>
        /// Dígito verificador da conta de débito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        //Uso da empresa:
        /// <summary>
        /// Para livre utilização da empresa cedente
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        //Uso da empresa:
        /// <summary>
        /// Seu número
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Código do Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        /// <summary>
        /// Código da Multa
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// Percentual de Multa
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMulta;

        //Uso da empresa:
        /// <summary>
        /// Nosso número sem DV, detalhando o modelo do nosso número utilizado (verificar tabela Modelos de nosso número)
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //Uso da empresa:
        /// <summary>
        /// Valor do desconto bonificação a ser concedido
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoPorDia;

        //Uso da empresa:
        /// <summary>
        /// Condição para emissão da papeleta de cobrança (QUANDO PARTICIPANTE EMITE BOLETO/FICHA)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        //Uso da empresa:
        /// <summary>
        /// Identifica se emite boleto para débito automático
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmiteBoleto;

        //Uso da empresa:
        /// <summary>
        /// Brancos com 10 posições.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        //Uso da empresa:
        /// <summary>
        /// Identifica se terá rateio de credito (CAMPO EXCLUSIVO BASE BRADESCO)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        //Uso da empresa:
        /// <summary>
        /// Endereçamento para aviso do débito automático
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EnderecoParaAviso;

        /// <summary>
        /// Quantidade de pagamento. Se deixar em branco assumirá 01
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantPagamento;

        /// <summary>
        /// Codigo de ocorrencia. De acordo com a tabela de código de ocorrência
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Seu numero de documento. Número que identifica o número do título dado pela empresa cedente ao título de cobrança emitido.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Data de vencimento do título
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Valor do titulo
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Número do banco onde é mantido as cobranças. 237 = Bradesco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// Número da agência onde é mantido as cobranças, 
        /// preencher com zeros se a empresa não possui agência, 5 posições
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// Espécie de Título. Preencher com: 
        /// 01 = DM (DuplicataMercantil)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// Identificação de título aceito (A) ou não aceito (N)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// Data de emissão do título
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// Primeira instrução de cobrança
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        /// <summary>
        /// Segunda instrução de cobrança
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        /// <summary>
        /// Taxa diária de juros
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Data do limite para concessão de desconto
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        //Uso da empresa:
        /// <summary>
        /// Valor do desconto bonificação a ser concedido
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        //Uso da empresa:
        /// <summary>
        /// Valor do IOF
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        //Uso da empresa:
        /// <summary>
        /// Valor a ser abatido caso exista
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// 01 – CPF
        /// 02 – CNPJ
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// CPF/CNPJ do pagador
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        //Uso da empresa:
        /// <summary>
        /// Nome do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        //Uso da empresa:
        /// <summary>
        /// Endereco do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        //Uso da empresa:
        /// <summary>
        /// Primeira mensagem
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        //Uso da empresa:
        /// <summary>
        /// Cep
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        //Uso da empresa:
        /// <summary>
        /// Sacador avalista e complemento de mensagem
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// N° Sequencial do registro no arquivo
        /// (único e seqüencial no arquivo, 
        /// números não necessariamente seguidos, 
        /// sendo o primeiro registro do arquivo com 000001).
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;
    
    using System;

    /// <summary>
    /// Classe de detalhe da linha do tipo 1
    /// </summary>
    /// <remarks>Classe equivalente ao arquivo de layout do banco gerado pelo Snippet Converter do FileHelpers.</remarks>
    [FixedLengthRecord]
    public class BancoBpnParibasCob400Detalhe1
    {
        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G018" Tipo de Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G004" Agencia de Debito
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G004" Agencia de Debito Digito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G005" Razao da Conta Debito
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G006" Conta Debito
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G007" Conta Debito Digito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G100" Identificacao da Empresa no banco
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G060" Seu Numero
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G442" Codigo do Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G243" Codigo da Multa
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G562" Percentual Multa
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G045" Nosso Numero
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G282" Desconto Bonificado por Dia
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G273" Condicao para emissao de papeleta de cobranca
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmitentePapeletaDeCobranca;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G354" Identifica emissao do boleto
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos"
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G566" Indicador de Rateio
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G567" Enderecamento para debito automatico
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '2')]
        public string EnderecamentoDebitoAutomatico;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G600" Brancos
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G061" Codigo da Ocorrencia
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G062" Numero do Documento
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G063" Data Vencimento
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Campo Mandatorio do tipo double: "G064" Valor do Titulo
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G068" Banco Cobranca
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G691" Agencia Cobradora
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G069" Especie
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G070" Aceite
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G071" Data Emissao
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G072" Instrucao1
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G073" Instrucao2
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        /// <summary>
        /// Campo Mandatorio do tipo double: "G074" Valor Juros Dia
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G075" Data Limite Para Desconto
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// Campo Mandatorio do tipo double: "G076" Valor Desconto
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Campo Mandatorio do tipo double: "G674" Valor Iof
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /// <summary>
        /// Campo Mandatorio do tipo double: "G077" Valor Abatimento
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Campo Mandatorio do tipo int: "G078" Tipo de inscrição para: "G042" Pagador
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G079" Inscricao Pagador
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G080" Nome do Pagador
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G081" Endereco
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G429" Mensagem1
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G083" Cep
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G084" Sacador/Avalista e Complemento/Mensagem
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G001" Sequencial Arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA.Registros
{
    /// <summary>
    /// AllowVariableLength lets lines shorter than the declared width still be read. The inherited
    /// fields must stay in this exact order, because each field's offset is the sum of the widths
    /// before it.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Bma
    {
        /// <summary>
        /// 1.1 - Tipo de Inscrição - Posição 002 - 2
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// 1.2 - Agência de Débito - Posição 003 - 05
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// 1.3 - Agência de Débito DÍGITO - Posição 008 - 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        /// <summary>
        /// 1.4 - Razão da Conta Corrente - Posição 009 -05
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        /// <summary>
        /// 1.5 - Conta Corrente de Débito - Posição 014 - 07
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        /// <summary>
        /// 1.6 - Conta Corrente de Débito DÍGITO - Posição 021 - 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        /// <summary>
        /// Para uso da empresa alfa numerico
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        /// <summary>
        /// 1.7 - Nosso Número preenchido pela Empresa - Posição 038 -25
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 1.8 - Código do Banco - Posição 063 - 03
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        /// <summary>
        /// 1.9 - Código da Multa - Posição 066 - 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// 1.10 - Percentual Multa - Posição 67 - 04
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal PercentualMulta;

        /// <summary>
        /// 1.11 - Nosso Número Gerado pelo Banco - Posição 071 – 12
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// 1.12 - Valor do Desconto Bonificado por dia - Posição 083 – 10
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        /// <summary>
        /// 1.13 - EMISSÃO DO BLOQUETO - Posição 093 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmitenteBoleto;

        /// <summary>
        /// 1.14 - IDENTIFICA EMISSÃO DO BOLETO DÉBITO AUTOMÁTICO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico;


        /// <summary>
        /// 1.15 - Espaços Branco - Posição 095 – 10
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// 1.16 - INDICADOR DE RATEIO DE CREDITO - Posição 105 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        /// <summary>
        /// 1.17 - ENDEREÇAMENTO PARA DÉBITO AUTOMÁTICO - Posição 106 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoDebitoAutomatico;   

        /// <summary>
        /// 1.18 - Comando / Ocorrência – Posição 108 – 02
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        

        /// <summary>
        /// 1.19 - Dia e Mês de Vencimento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// 1.20 - Seu Número - Posição 112 – 10
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// 1.21 - Data de Vencimento - Posição 118 – 06
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldFixedLength(6)]
        public System.DateTime DataVencimento;

        /// <summary>
        /// 1.21 - Valor do Título - Posição 124 – 13
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Fields 1.22 and 1.23 take 3 and 5 positions after the title value, which ends at
        /// position 136, so they cover 137 to 139 and 140 to 144. Especie then takes 145 to 146.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// 1.24 - Aceite - Posição 148 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;
  
        /// <summary>
        /// 1.25 - Data da Emissão do Título - Posição 149 – 06
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldFixedLength(6)]
        public System.DateTime DataEmissao;

        /// <summary>
        /// 1.26 - 1ª. Instrução Cobrança - Posição 155 – 02
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        /// <summary>
        /// 1.27 - 2ª. Instrução Cobrança - Posição 157 – 02
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        /// <summary>
        /// 1.28 - Valor a ser cobrado por dia de atraso - Posição 159 – 13
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJurosDia;
 
        /// <summary>
        /// 1.29 - Data limite para Concessão de Desconto - Posição 172 – 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;
  
        /// <summary>
        /// 1.30 - Valor do desconto - Posição 178 – 13
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        /// <summary>
        /// 1.31 - Valor do IOF - Posição 192 – 13
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        /// <summary>
        /// 1.32 - Valor do Abatimento - Posição 205 – 13
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// 1.33 - Tipo de Inscrição - Posição 218 – 02
        /// 01- CPF, 02- CNPJ, 03- PIS/PASEP, 98- Não tem, 99- Outros
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// 1.34 - Número de Inscrição - Posição 220 – 14
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// 1.35 - Nome - Posição 234 – 40
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// 1.36 - Endereço Completo - Posição 274 – 40
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// 1.37 - 1ª. Mensagem - Posição 314 – 12
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// 1.38 - CEP - Posição 326 – 08
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// 1.39 - Sacador/Avalista ou 2ª. Mensagem - Posição 334 – 60
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;
  
        /// <summary>
        /// 1.40 - Nr. Seqüencial do Registro - Posição 395 – 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;  
    }

    /// <summary>
    /// The subclass adds a 44-character ChaveNfe after the last base field, so that field is read
    /// after the sequence number. With AllowVariableLength, a line without the key can still be
    /// read.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Bma444 : BancoBradescoCob400Detalhe1Bma
    {
        /// <summary>
        /// This width has no FieldAlign, so the key is read and written with the library's default
        /// alignment.
        /// </summary>
        [FieldFixedLength(44)]
        public string ChaveNfe;
    }


    /// <summary>
    /// Without AllowVariableLength, every type-2 line has to be exactly the total of these widths.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe2Bma
    {
        /// <summary>
        /// 2.1 - Tipo de Registro - Posição 001 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2"; 

        /// <summary>
        /// 2.2 - Mensagem - Posição 002 – 80
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// 2.3 - Msg 2 - Posição 082 – 80
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>
        /// 2.4 - Msg 3 - Posição 162 – 80
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;


        /// <summary>
        /// 2.5 - Msg 4 - Posição 244 – 80
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// 2.6 - Data para segundo Desconto - Posição 326 – 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// 2.7 - Valor Desconto 2 - Posição 332 – 13
        /// </summary>
        [FieldConverter(typeof (TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        /// <summary>
        /// 2.8 - Data para terceiro Desconto - Posição 345 – 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        /// <summary>
        /// 2.9 - Valor Desconto 3 - Posição 351 – 13
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        /// <summary>
        /// 2.10 - Brancos - Posição 364 – 07
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 2.11 - Número da Carteira - Posição 371 – 03
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// 2.12 - Agência Depositária - Posição 374 – 05
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// 2.13 - Razão da Conta Corrente - Posição 379 – 07
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// 2.14 - Conta Corrente DÍGITO - Posição 386 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        /// <summary>
        /// 2.15 - Nosso Número - Posição 387 – 12
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// 2.16 - Nr. Seqüencial de registro - Posição 395 – 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }

    /// <summary>
    /// The header is a strict fixed-length record. Its field widths add up to 400, and
    /// IdentificacaoDoSistema defaults to "MX" when it is not set.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderBma
    {
        /// <summary>
        /// 0.1 - Tipo de Registro - Posição 001 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 0.2 - Identificação da Operação e/Literal - Posição 002 - 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// 0.3 - Literal Remessa - Posição 003 - 07
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /// <summary>
        /// 0.4 - Código de Serviço - Posição 010 - 02
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// 0.5 - Literal Serviço - Posição 012 - 15
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// 0.6 - Código do Convênio - Posição 027 - 20
        /// 1a. Forma: alfanumérico em que o código do convênio corresponde somente
        /// ao números situados nas posições 28 a 46. Posições 27 e 47 a 47 devem ser brancos. 
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// 0.7 - Nome da Empresa - Posição 047 - 30
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// 0.8 - Número do Banco e Cobradora - Posição 077 - 03
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 0.9 - Nome do Banco por Extenso - Posição 080 - 15
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        
        /// <summary>
        /// 0.10 - Data de Gravação da Fita - Posição 095 - 06
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldFixedLength(6)]
        public System.DateTime DataGeracao;

        /// <summary>
        /// 0.11 - Brancos - Posição 101 – 08
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// 0.12 - Número da Remessa - Posição 109 - 07
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// 0.13 - Brancos - Posição 116 – 277
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// 0.14 - Identificação do Sistema - Posição 393 a 394 - 02
        /// AT – GERENCIAMENTO DE ATIVOS 
        /// MX – MX1464 – PADRAO BRADESCO CNAB 400
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        /// <summary>
        /// 0.15 - Nº Sequencial de Nº – Posição 395 a 400 - 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        
    }

    /// <summary>
    /// The trailer is 1 + 393 + 6 = 400 positions. Only the record type and the last sequence
    /// number carry data.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerBma
    {
        /// <summary>
        /// 9.1 - Tipo de Registro – Posição 001 – 01
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// 9.2 - Brancos – Posição 002 – 393
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 9.3 - Nr. Sequencial do Último Registro do Arquivo – Posição 395 – 06
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

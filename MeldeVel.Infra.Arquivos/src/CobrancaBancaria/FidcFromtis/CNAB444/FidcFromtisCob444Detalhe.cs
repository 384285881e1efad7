using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    [FixedLengthRecord]
    public class FidcFromtisCob444Detalhe
    {
        //01 Identificação do Registro
        //Verde - valor padrão "1"    
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "1";

        //02 Data Carência
        //Cinza - Data Carência dos Vencimentos    de acordo com o tipo de vencimento enviado
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCarencia;

        //03 Tipo    Juros
        //Laranja – Tipo Juros    ( “0” – Isento /“1” - Valor /“2” – Taxa )
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoJuros;

        //04 Brancos
        //Grafite – Brancos
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //05 Taxa    Juros
        //Laranja – Taxa    de Juros expressa em 4 inteiros e 6 decimais.
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaJuros;

        //06 Coobrigação
        //Laranja – Cessão    com Coobrigação (CO) e cessão Sem Coobrigação (01 e 02)
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Coobrigacao;

        //07    Característica especial de Títulos
        //Laranja – campo
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CaracteristicaEspecial;


        //08 Modalidade de    Operação
        //Amarelo – código de modalidade de operação a ser definido 
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeOperacao;

        //09 Natureza    da Operação
        //Azul – código da natureza de operação definido pelo COPOM
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaOperacao;


        //10 Origem do    Recurso
        //Amarelo – código de origem de recurso definido conforme catalogo 6 CNAB    FORTIS 400 - CEF
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemRecurso;


        //11 Classe de Risco da    Operação
        //Azul – conforme códigos de classificação CNAB FORTIS 400
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ClasseRiscoOperacao;


        //12 Zeros
        //Vermelho – Zero
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        //13 Nº controle participante
        //Grafite – Brancos
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControleParticipante;

        //14 Nº do banco
        //Vermelho – Nosso Número – Número CNAB sem compensação e com dígito verificador.
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBanco;

        //15 zeros
        //Vermelho - zero
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        //16 Id     titulo no Banco
        //Vermelho - zero
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTituloBanco;


        //17 Digito Nosso Numero
        //Grafite – Brancos
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoNossoNumero;


        //18 Desconto 2 (até 01/01/2033)
        //Cinza - Desconto 2
        [FieldFixedLength(10)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        //19 Emissão da papeleta de cobrança (1-Emissão Total pelo Cliente,    2-Emissão parcial/total/Banco, 3-Pré-Emissão total/complementar pelo cliente,9-Nenhum)
        //Grafite – Brancos
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CondicaoEmissaoPapeleta;

        //20 Rateio    Credito
        //Grafite – Brancos    
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmissaoPapeletaDebitoAutomatico;


        //21 Data do recebimento (DDMMAA)
        //CINZA – Data do Pagamento/recebimento
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLiquidacao;


        //22 Id Operação Cobrança Banco
        //Laranja – Id. Operação Cobrança Banco
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoOperacaoBanco;


        //23 Ind. Rateio Crédito
        //Grafite – Brancos
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateioCredito;


        //24 Endereçamento    Aviso débito Automático
        //Grafite – Brancos
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecamentoAvisoDebitoAutomatico;


        //25 Brancos
        //Grafite – Brancos
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;


        //26 Id.    Ocorrência
        //VERDE – Código Ocorrência
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoOcorrencia;



        //27 Nº Documento
        //CINZA – Número do Documento
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;


        //28 Data Vencimento
        //Rosa – Data Vencimento
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;



        //29 Valor nominal do título
        //CINZA – Valor do Título
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo;


        //30 Inst. Encarregado
        //Laranja – Banco Encarregado da Cobrança (“000” - sacado / Cedente ou Nº Banco Encarregado) 
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoEncarregado;

        //31    Agência Depositária
        //Grafite – Zeros
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDepositaria;


        //32    Espécie do título
        //Perpetual – espécie do documento (catálogo separado)
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;


        //33    Identificação
        //Grafite – Brancos
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Identificacao;

        //34 Data Emissão
        //Cinza – Data da Emissão
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;


        //35    Instr. 1
        //Laranja – Primeira Instrução código (conforme códigos abaixo - dois primeiros dígitos)
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrimeiraInstrucao;

        //36    Instr. 2
        //Laranja – Segunda Instrução código (conforme lista de códigos - ultimo dígito)
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SegundaInstrucao;

        //37    Tipo Pessoa
        //Laranja – tipo de pessoa do sacado (“1” – pessoa    física - CPF; “2”-pessoa jurídica - CNPJ)
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoPessoa;


        //38 Juros Mora
        //Cinza – Juros de mora ao dia    
        [FieldFixedLength(12)]
        [FieldConverter(typeof(SevenDecimalConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosMora;

        //39    Nº Termo de Cessão
        //Vermelho - Nº Termo de Cessão separado por barras
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTermoDeCessao;


        //40    Valor Presente da parcela
        //Laranja    – Valor Presente da parcela para emissão do recibo na quitação do boleto (caso em branco favor calcular)
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPresenteParcela;


        //41    Valor Abatimento 1
        //Laranja – Valor Impostos Retidos e Abarcados para fins de desconto na quitação do boleto (caso em branco favor calcular)
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        //42    Tipo Inscr. Sacado
        //Cinza – tipo de inscrição do sacado (“01”-CPF/”02”-CNPJ/”0”-Outro)
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        //43 Inscr. Sacado
        //Cinza – inscrição do sacado (sem pontuação)
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;


        //44 Nome Sacado
        //Cinza – nome do sacado 
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;


        //45 Ender. Completo
        //Cinza – endereço completo do sacado
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoCompleto;

        //46    Nº NF/Duplicata
        //Cinza – número da Nota Fiscal ou Duplicata correspondente ao Boleto
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNfDuplicata;


        //47 Nº Serie NF/Duplicata
        //Cinza – Número série da NF ou Duplicata
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroSerieNfDuplicata;

        //48 Cep do Sacado
        //Cinza    – Cep do Sacado
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;


        //49 Cedente
        //Cinza – Nome do Cedente
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cedente;

        //50 Chave NF-e
        //Cinza - Chave da nota fiscal Eletrônica
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveNf;


        //51 Seq. Registro
        //Cinza – número sequencial do registro
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}

using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros
{
    //Layout
    //BRADESCO_400_R3_codverde1_cnab400_Cobranca
    [FixedLengthRecord(FixedMode.AllowVariableLength)]

    public class BancoBradescoCob400Detalhe1Bbm
    {
        //Identificação do Registro Detalhe = 1 (numérico)
        //001 -> 001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        //Filial da Conta do Débito do Cliente (Agência) (numérico)
        //002 -> 006
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        //Dígito da Conta do Cliente(Agência) (numérico)
        //007 -> 007
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        //Razão da Conta do Débito do Cliente (numérico)
        //008 -> 012
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        //Conta do Débito do Cliente (numérico)
        //013 -> 019
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        //Dígito da Conta do Débito do Cliente (numérico)
        //020 -> 020
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        //Preenchido com informações necessárias para a identificação da empresa do cedente no banco (controle dos débitos RASTREADOR/RENOVA/SEGUROS)(alfanumérico)
        //021 -> 037
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        //Seu número para controle no documento do Cedente (alfanumérico)
        //038 -> 062
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //Código do Banco (alfanumérico)
        //063 -> 065
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        //Considerado a Multa, o campo de controle acima deverá ser numérico e preenchido com zeros a esquerda
        //066 -> 066
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        //Percentual de multa por atraso (numérico)
        //067 -> 070  -> 0000 Caso não deva considerar a multa de acordo seu cadastro com o Banco Bradesco
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        //Nosso Número (alfanumérico)
        //071 -> 082
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //Valor do desconto bonificado por dia (alfanumérico)
        //083 -> 092  0000000000
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        //Condição para emissão da papeleta de cobrança (numérico)
        //093 -> 093
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmitenteBoleto;

        //Identifica se é emitido por debito automático (alfanumérico) opções (D-COM Débito Automático / Brancos)
        //094 -> 094
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico;

        //Brancos
        //095 -> 104
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //Identificador de Rateio de Crédito
        //105 -> 105
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        //Código utilizado para enderecamento do aviso de debito (preencher sempre com brancos)
        //106 -> 106
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoDebitoAutomatico;

        //Quantidade de vezes que é possivel de ser paga a cobrança apos o seu vencimento. Caso seja maior que 1 é necessario o uso do serviço de boleto 2º via
        //107 -> 108
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        //Identificação da Ocorrência = 17
        //109 -> 110
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        //Nº do documento - É o número do título
        //111 -> 120
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        //Vencimento
        //121 -> 126
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        //Valor do Título
        //127 -> 139
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        //Código do Banco (numérico) COBRADOR
        //140 -> 142
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        //Agência Cobradora (numérico)
        //143 -> 147
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        //Espécie de Título
        //148 -> 149
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        //Aceite do Título
        //150 -> 150
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        //Data de Emissão do Título
        //151 -> 156
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;
       
        //1ª instrução codificada
        //157 -> 158
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        //2ª instrução codificada
        //159 -> 160
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        //Valor a ser cobrado por DIA DE ATRASO
        //161 -> 173
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        //Data limite para concessão do desconto
        //174 -> 179
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        //Valor do desconto
        //180 -> 192
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        //Valor do IOF
        //193 -> 205
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        //Abatimento
        //206 -> 218
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        //1. cpf do pagador 2. cnpj do pagador  
        //219 -> 220
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        //CPF/CNPJ do Cliente - Pagador
        //221 -> 234
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        //Nome do Cliente - Pagador
        //235 -> 274
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        //Endereço Completo do Pagador. (Rua, nº e complemento)
        //275 -> 314
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        //Mensagem
        //315 -> 326
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        //CEP do Pagador. Se não for informado imprime 50000-000 no boleto.
        //327 -> 334
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        //Nome do Sacador Avalista e Endereço completo do Pagador
        //335 -> 394
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        //Nº Sequencial do Registro no Arquivo - Cada registro criado no arquivo deve conter um número seqüencial.
        //395 -> 400
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        //Numero da Chave da NFe pelo departamento de contas a receber (so no caso em que a operadora emite)  
        //401 -> 444
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}

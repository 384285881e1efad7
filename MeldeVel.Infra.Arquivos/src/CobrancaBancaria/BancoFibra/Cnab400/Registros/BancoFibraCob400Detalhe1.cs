using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoFibraCob400Detalhe1
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        // 001-002 Numérico - Zeros - 2
        // "01" - CPF
        // "02" - CNPJ

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        // 003-016 Numérico - Zeros - 14
        // Preencher com CNPJ ou CPF do cedente.
        // Quando o CNPJ tiver 14 posições, não precisa do 0 (zero) no início.
        
        
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDaEmpresa;

        // 017-036 Alfanumérico - Brancos – 20
        // Uso FIBRA. Preencher com o Código da Empresa 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;

        // 037-061 Alfanumérico - Brancos – 25
        // Seu número.

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        // 062-072 Alfanumérico - Zeros – 11
        // Nosso Número.
        // Brancos quando carteira 6 ou 8

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        // 073-085 Caractere - Zero – 13
        // Nosso Número para Cobrança Correspondente ou Simples com Registro no Banco Correspondente.
        // Brancos quando carteira 6 ou 8.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroCorrespondente;

        // 086-088 Caractere - Brancos – 3
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CarteiraCorrespondente;

        // 089 Caractere – 1
        // * 1 – Valor Fixo
        // * 2 – Percentual

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        // 090 a 102 Caractere - 13
        // Valor da Multa ou Percentual, conforme Indicador da Multa (posição 089).
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMulta;

        // Dias para aplicação da multa

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasAplicarMulta;

        // 105-106 Alfanumérico - Brancos - 2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        // 107 Alfanumérico - 1
        // Carteira

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        // Código da Ocorrência
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        // 110 a 119 Alfanumérico – 10
        // Seu número.

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        // 120-125 Numérico - Zeros – 6
        // Data de vencimento do título no formato DDMMAA

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        // 126 a 138 Numérico - zero - 13
        // Valor do título.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        // Código do Banco

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;
        
        // 142-146 Alfanumérico - Zeros – 5
        // Código FIBRA da agência cobradora.
        // AAAAA = Valor fixo. Obs.: Utilizado pelo sistema para identificar o banco.

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        // 147-148 Alfanumérico - Brancos – 2
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        // 149 Caractere - Brancos – 1
        // Sempre N – nome do cedente no boleto.
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        // 150-155 Alfanumérico - Zeros – 6
        // Data de Emissão do Título no Formato DDMMAA

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        // Instrução nº1 - Código de protesto: 11, 41 ou 48

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        // Instrução nº2 - Dias para protesto (opcional)

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        // 160 a 172 Caractere - Zeros – 13
        // Juros de 1 dia.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        // 173-178 Caractere - zero – 6
        // Última Data Válida para Concessão do Desconto:

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        // 179-191 Caractere - zero – 13
        // Valor do Desconto.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        // 192-204 Caractere - Zero – 13
        // Valor do IOF a ser recolhido pelo banco para as seguradoras.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        // 205 a 217 Caractere - Zeros – 13
        // Valor do Abatimento.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        // 218-219 Caractere - Zeros – 2
        // Não tratado pelo Banco da FIBRA
        // Código é padrão 01, mas este campo não é utilizado pelo banco.

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        // 220 a 233 Caractere – Zero – 14
        // CPF ou CNPJ Pagador. 
        // Se 11 = CPF acrescentar um zero à esquerda.

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        // 234 a 263 Alfanumérico - Brancos – 30
        // Nome do sacado do título

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        
        // 264 a 273 Alfanumérico - Brancos – 10
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        
        // 274 a 313 Alfanumérico - Brancos – 40
        // Endereço da rua, casa do sacado. 

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;
        
        // 314 a 325 Alfanumérico - Brancos – 12
        // Bairro do sacado. 
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        // 326 a 333 Alfanumérico – Zeros – 8
        // CEP do sacado. 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        // 334 a 348 Alfanumérico - Brancos – 15
        // Cidade do sacado. 
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        // 349 a 350 Alfanumérico - Brancos – 2
        // UF do sacado. 
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        // 351 a 380 Alfanumérico - Brancos – 30
        // Campo opcional: preencher sempre com brancos.

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;
        
        // 381 a 384 Alfanumérico - Brancos – 4
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 385 a 390 Alfanumérico - Brancos – 6
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        
        // 391 a 392 Numérico - Zeros – 2
        // Para protesto, informar 01.

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaProtesto;

        // 393 Numérico – Zero – 1
        // 0 - Real (padrão)
        // 4 – Dólar dos Eua
        // 2 - Demais moedas (trabalhar valores divididos em partes decimais). Alguns clientes (como
        // português) permitem e trabalham somente com valores inteiros mesmo, aí deve ser
        // campo zero padrão.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda;

        // 394 a 399 Numérico - 6
        // Número Sequencial do Arquivo.

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        // 400-400 Numérico - Zero - 1
        // Identificação do registro
    }
}

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Return-file payment detail, read from the bank's file. Columns are taken from declaration
    /// order, so the widths must add up to 400
    /// (2+14+20+25+11+9+3+9+13+1+2+6+10+20+6+13+3+5+2+13+26+13+13+13+13+13+13+84+1+8+6+3+6+1).
    /// TipoInscricao is parsed as an int, so blanks there would make reading fail. DataOcorrencia
    /// is converted with ddMMyy and likewise fails on zeros or blanks. DataVencimento and
    /// DataCredito stay strings, so a "000000" with no date still reads. The amounts are scaled by
    /// TwoDecimalsConverter; for example, "0000000012345" becomes 123.45 under that converter's
    /// rule. Ocorrencia is the occurrence code that tells what happened to the slip, and
    /// TipoDeRegistro "1" is the first column.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400Detalhe1Retorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        // 001-002 Numérico - Zeros - 2
        // "01" - CPF
        // "02" - CNPJ

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        // CNPJ - CPF

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        // 017-036 Alfanumérico - Brancos – 20
        // Preencher com o contrato/convênio

        // Convenio

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        // 037-061 Alfanumérico - Brancos – 25
        // Seu número.

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        // 062-072 Alfanumérico - Zeros – 11
        // Nosso Número.
        // Brancos quando carteira 6 ou 8.

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        // 073-081 Alfanumérico - Brancos - 9
        // Brancos

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        // 082-084 Alfanumérico - Zeros - 3
        // Código de Carteira

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        // 085-093 Alfanumérico - Brancos - 9
        // Brancos

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 094-106 Alfanumérico - Brancos - 13
        // Nosso Número para Cobrança Correspondente ou Simples com Registro no Banco Cedente.
        // Brancos quando carteira 6 ou 8.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroCorrespondente;

        // 107-107 Alfanumérico - Brancos - 1
        // Tipos de cobrança ( Carteira sem registro, Carteira com registro, Caucionada)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCarteira;
        // 108-109 Alfanumérico – Zeros – 2
        // Código da Ocorrência
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        // 110-115 Alfanumérico - Zeros - 6
        // Data da Ocorrência

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        // 116-125 Alfanumérico - Brancos - 10
        // Seu número.

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        // 126-145 Alfanumérico - Brancos -20
        // Sem informação

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        
        // 146-151 Alfanumérico – Zeros - 6
        // Data de vencimento do título no formato DDMMAA.

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        // 152-164 Alfanumérico - Zeros - 13
        // Valor do Título.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        // 165-167 Alfanumérico - Zeros - 3
        // Código do Banco
        // Preenche com Zeros

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        
        // 168-172 Alfanumérico - Zeros - 5
        // Código FIBRA da Agência Cobradora.

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        // 173-174 Alfanumérico - Zeros - 2
        // Espécie do titulo.

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;
        
        // 175-187 Alfanumérico - Zeros - 13
        // Tarifa de cobrança.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        // 188-213 Alfanumérico - Zeros - 26
        // Brancos

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos4;

        // 214-226 Alfanumérico Zeros 13
        // Valor recolhido a título de IOF pelo banco para seguradoras.
        // Quando CIP 47, 2 últimas posições representam os centavos.        

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        // 227-239 Alfanumérico Zeros 13
        // Valor do Abatimento.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        // 240-252 Alfanumérico Zeros 13
        // Valor do Desconto.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        
        // 253-265 Alfanumérico Zeros 13
        // Valor Creditado, ajustado conforme higidez do registro e Aglomerando dados financeiros do registro tipo 7.
        // Valor creditado em sua conta caso o pagador utilize uma forma de pagamento de menor valor
        // Será creditado em sua conta o valor a menor, e este valor será cadastrado 
        // neste campo para uma reconciliação de seu financeiro.
        // Quando CIP 47, 2 últimas posições representam os centavos.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito;

        // 266-278 Alfanumérico Zeros 13
        // Valor dos juros mais multa.

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosEMulta;

        // 279-291 Alfanumérico Zeros 13
        // Uso exclusivo FIBRA

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        // 292-375 Alfanumérico – Brancos - 84

        [FieldFixedLength(84)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
        
        // 376-376 Alfanumérico – Brancos - 1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        // 377-384 Alfanumérico – Brancos - 8
        // Motivo da Rejeição do Título

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        // 385-390 Alfanumérico Zeros 6
        // Data do Crédito.

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        // 391-393 Alfanumérico Zeros 3
        // Validação Uso FIBRA

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        // 394-399 Alfanumérico Zeros 6
        // Número Sequencial do Arquivo.

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

        // 400-400 Numérico - Zero - 1
        // Identificação do registro
    }
}

using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros
{
    // Detalhe
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1Pau
    {
        // Posição (1 a 1)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1"; // “1”

        // Posição (2 a 17)
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; // Brancos

        // Posição (18 a 21)
        [FieldFixedLength(4)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Agencia; // Prefixo da agência – código fornecido pelo Bradesco

        // Posição (22 a 31)
        [FieldFixedLength(10)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ContaCorrente; // Conta Corrente – código fornecido pela Beneficiário

        // Posição (32 a 37)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; // Brancos

        // Posição (38 a 58)
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero; // Seu número

        // Posição (59 a 70)
        [FieldFixedLength(12)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NossoNumero; // Nosso número do Bradesco 

        // Posição (71 a 80)
        [FieldFixedLength(10)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroDoContrato; // Número do contrato

        // Posição (81 a 88)
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; // Brancos

        // Posição (89 a 94)
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string DataLimiteDesconto2; // Data limite para concessão de desconto (DDMMAA). Preenchimento exclusivo do Bradesco.

        // Posição (95 a 107)
        [FieldFixedLength(13)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2; // Valor do desconto em reais. Preenchimento exclusivo do Bradesco. Preencher apenas quando informado DATA LIMITE para concessão de DESCONTO (posições 89-94)

        // Posição (108 a 108)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Carteira; // Foi utilizado a nomeclatura Carteira porém é semelhante a carteira informada na configuração do Caixa Econômico, nesse campo passar somente o número

        // Posição (109 a 110)
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        // Observações/Sugestões: Deveria estar no nomeclator, porém campo não identificado
        public string CodigoOcorrencia; // Código da ocorrência no pagamento

        // Posição (111 a 120)
        [FieldFixedLength(10)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string NumeroDoDocumento; // Número do documento no pagamento

        // Posição (121 a 126)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento; // Data de vencimento do título no pagamento

        // Posição (127 a 139)
        [FieldFixedLength(13)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo; // Valor do título

        // Posição (140 a 142)
        [FieldFixedLength(3)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        // Observações/Sugestões: Deveria estar no nomeclator, porém campo não identificado
        public string BancoCobranca;  // Código do Bradesco

        // Posição (143 a 146)
        [FieldFixedLength(4)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string AgenciaCobradora; // Prefixo da Agência Cobradora/Depositária

        // Posição (147 a 147)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4; // Brancos

        // Posição (148 a 149)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie; // Espécie de Documento

        // Posição (150 a 150)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite; // Aceite (A/N)

        // Posição (151 a 156)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao; // Data de emissão

        // Posição (157 a 158)
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, '0')]
        // Observações/Sugestões: Deveria estar no nomeclator, porém campo não identificado
        public string Instrucao1; // 1ª instrução cancelada

        // Posição (159 a 160)
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, '0')]
        // Observações/Sugestões: Deveria estar no nomeclator, porém campo não identificado
        public string Instrucao2; // 2ª instrução cancelada

        // Posição (161 a 173)
        [FieldFixedLength(13)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia; // Juros de um dia

        // Posição (174 a 179)
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string DataLimiteDesconto1; // Data limite para concessão de desconto (DDMMAA). Preenchimento exclusivo do Bradesco.

        // Posição (180 a 192)
        [FieldFixedLength(13)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto1; // Valor do desconto em reais. Preenchimento exclusivo do Bradesco. Preencher apenas quando informado DATA LIMITE para concessão de DESCONTO (posições 174-179)

        // Posição (193 a 205)
        [FieldFixedLength(13)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        // Observações/Sugestões: Deveria estar no nomeclator, porém campo não identificado
        public decimal ValorIof; // Valor do IOF

        // Posição (206 a 218)
        [FieldFixedLength(13)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento; // Valor do Abatimento

        // Posição (219 a 220)
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public int TipoInscricaoPagador; // Tipo de inscrição de pagador 01 - CPF 02 - CNPJ

        // Posição (221 a 234)
        [FieldFixedLength(14)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string InscricaoPagador; // Número de inscrição de pagador

        // Posição (235 a 274)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador; // Nome do pagador

        // Posição (275 a 314)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco; // Endereço completo

        // Posição (315 a 326)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5; // Brancos

        // Posição (327 a 334)
        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Cep; // CEP

        // Posição (335 a 349)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade; // Municipio

        // Posição (350 a 351)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado; // Estado

        // Posição (352 a 391)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento; // Sacador / Avalista e complemento de endereço

        // Posição (392 a 393)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6; // Brancos

        // Posição (394 a 394)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string CodigoMoeda; // “7” = Real 

        // Posição (395 a 400)
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string SequencialArquivo; // Nº Sequencial do Registro no Arquivo
    }
}

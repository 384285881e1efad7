using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros
{
    /// <summary>
    /// Classe que implementa os dados do registro de transação tipo 1
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1Sifra
    {
        #region Layout
        /// <summary>
        /// (Tipo de registro) ID do Registro Transação
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "1";

        /// <summary>
        /// AGÊNCIA DE DÉBITO
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaDebito;

        /// <summary>
        /// DÍGITO DA AGÊNCIA DE DÉBITO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String AgenciaDebitoDigito;

        /// <summary>
        /// RAZÃO DA CONTA DE DÉBITO
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String RazaoDaContaDebito;

        /// <summary>
        /// CONTA DE DÉBITO
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaDebito;

        /// <summary>
        /// DÍGITO DA CONTA DE DÉBITO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ContaDebitoDigito;

        /// <summary>
        /// (Brancos) IDENTIFICAÇÃO DA EMPRESA NO BANCO
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDaEmpresaNoBanco;

        /// <summary>
        /// (Brancos) CAMPO DE USO DA EMPRESA
        /// Caso a empresa utilize o Telesoft Bradesco deverá cadastrar o número de telefone na sua carteira, logo informar que o sacado possui telefone conforme Informe 027/2009 disponibilizado em 11/06/2009.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String TelefoneSacado;

        /// <summary>
        /// (Brancos) CÓDIGO DO BANCO A SER DEBITADO NA CÂMARA DE COMPENSAÇÃO
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public String CodigoDoBanco;

        /// <summary>
        /// (Brancos) CAMPO DE MULTA
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Zeros1;

        /// <summary>
        /// NOSSO NÚMERO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumero;

        /// <summary>
        /// (Brancos) NÚMERO DO PEDIDO
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroPedido;

        /// <summary>
        /// (Numero 0 - Campo de emissão Bradesco - apenas para contrato escritural ou Brancos - Demais convênios) POSIÇÃO 108 PARA EMISSÃO BANCO BRADESCO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public String EmissaoBoleto;

        /// <summary>
        /// (Brancos) IDENTIFICAÇÃO DA EMISSÃO DO BLOQUETO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificaEmiteBoleto;

        /// <summary>
        /// NÚMERO DA NOTA FISCAL/FATURA
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroNotaFiscal;

        /// <summary>
        /// (Brancos) INDICADOR DE RATEIO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IndicadorRateio;

        /// <summary>
        /// (Brancos) ENDEREÇAMENTO PARA AVISO DO DÉBITO AUTOMÁTICO EM CONTA CORRENTE 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String EnderecoParaAviso;

        /// <summary>
        /// (Brancos)QUANTIDADE DE MOEDA VARIÁVEL
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;

        /// <summary>
        /// (Numérico 01 = Entrada dos Títulos) IDENTIFICAÇÃO DA OCORRÊNCIA
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoOcorrencia;

        /// <summary>
        /// IDENTIFICAÇÃO DO TÍTULO NA EMPRESA
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDoDocumento;

        /// <summary>
        /// (Numérico) DATA DE VENCIMENTO DO TÍTULO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// VALOR NOMINAL DO TÍTULO
        /// Com registro de transação, valor nominal deve ser original sem abatimento e/ou descontos.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// CÓDIGO DO BANCO ENCARREGADO DA COBRANÇA
        /// Ao inserir o registro tipo 1, se o campo estiver branco, zero ou inválido será inserido o código 453, código este que representa o “Banco Cobrador Bradesco”, que atualiza todas as bases de dados do sistema Cobradesco e de títulos.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String BancoCobranca;

        /// <summary>
        /// (Brancos) AGÊNCIA COBRADORA – FORA DO SISTEMA
        /// REGISTRO DE TRANSAÇÃO
        /// Ao inserir o registro tipo 1, se o campo estiver branco, zero ou inválido será inserido o código 01914, código este que representa a ‘CIDADE DE DEUS – OSASCO’, pois este é o Departamento Centralizador de Baixas do Sistema Cobradesco e responsável pelo atendimento aos arquivos.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobradora;

        /// <summary>
        /// (Numérico) ESPÉCIE DE TÍTULO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Especie;

        /// <summary>
        /// ACEITE
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Aceite;

        /// <summary>
        /// (Numérico) DATA DA EMISSÃO DO TÍTULO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// (*) 1a INSTRUÇÃO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Instrucao1;

        /// <summary>
        /// (*) 2a INSTRUÇÃO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Instrucao2;

        /// <summary>
        /// JUROS DE 1 DIA
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorJurosDia;

        /// <summary>
        /// (*) DESCONTO ATÉ (Bradesco não utiliza)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataLimiteDesconto;

        /// <summary>
        /// VALOR DO DESCONTO (Bradesco não utiliza)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto;

        /// <summary>
        /// VALOR DO IOF
        /// Campo IOF deverá ser preenchido exclusivamente pelas Cias de Seguro, para títulos vinculados a convênios de Cobrança de Prêmios de Seguros. Demais empresas, preencher com zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorIof;

        /// <summary>
        /// (*) ABATIMENTO
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimento;

        /// <summary>
        /// (Vide Nota 2 – Campo CNPJ/CPF de quem deve pagar o título).
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoInscricaoPagador;

        /// <summary>
        /// NÚMERO DE INSCRIÇÃO DO PAGADOR
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public String InscricaoPagador;

        /// <summary>
        /// NOME DO PAGADOR
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomePagador;

        /// <summary>
        /// ENDEREÇO DO PAGADOR
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Endereco;

        /// <summary>
        /// (Brancos) MENSAGEM
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem1;

        /// <summary>
        /// CEP
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Cep;

        /// <summary>
        /// CIDADE
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Cidade;

        /// <summary>
        /// UF
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Uf;

        /// <summary>
        /// NÚMERO CONTROLE
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String SeuNumero;

        /// <summary>
        /// (Brancos)Campo exclusivo para administradoras de consórcio
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Branco2;

        /// <summary>
        /// (Brancos)(*) Mensagem
        /// Registro de Mensagem
        /// Empresa poderá alterar as mensagens no arquivo, conforme tipo do título (caso aceite pelo sacado).
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem2;

        /// <summary>
        /// Número Sequencial de Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
        #endregion Layout
    }
}

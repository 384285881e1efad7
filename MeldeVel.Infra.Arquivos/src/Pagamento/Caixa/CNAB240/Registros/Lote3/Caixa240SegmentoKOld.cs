using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Descrição    = Detalhe – Segmento K  TODOS
    /// Tipo         = Detalhe
    /// Tamanho      = 240
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class Caixa240SegmentoKOld
    {
        /// <summary>
        /// Código do Banco na Compensação
        /// De 001 até 003
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(3)]

        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        /// <summary>
        /// Lote de Serviço
        /// De 004 até 007
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(4)]

        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        /// Tipo de Registro
        /// De 008 até 008
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]

        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Nº Sequencial do Registro no Lote
        /// De 009 até 013
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(5)]

        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroDoLote;

        /// <summary>
        /// Código do Segmento do Reg. Detalhe
        /// De 014 até 014
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]

        [CampoObrigatorio]
        public string Segmento = "K";

        /// <summary>
        /// Tipo de Movimento
        /// De 015 até 015
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]

        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Código da Instrução para Movimento
        /// De 016 até 017
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(2)]

        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

        /// <summary>
        /// Código de Barras
        /// De 018 até 056
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        /// <summary>
        /// Brancos
        /// De 057 até 061
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(5)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Brancos
        /// De 062 até 073
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(12)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Nº Docto Da Empresa
        /// De 074 até 079
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(6)]

        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocumentoEmpresa;

        /// <summary>
        /// Brancos
        /// De 080 até 093
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(14)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Data de Vencimento
        /// De 094 até 101
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(8)]

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Quantidade de moeda
        /// De 102 até 116
        /// Tipo = númerico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(FiveDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadeMoeda;

        /// <summary>
        /// Valor Do Pagamento
        /// De 117 até 131
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Número do Documento do Banco
        /// De 132 até 140
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(9)]

        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoBanco;

        /// <summary>
        /// Brancos
        /// De 141 até 151
        /// Tipo = alfanumerico
        /// </summary>
        [FieldFixedLength(11)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Informação Do Agendamento
        /// De 152 até 159
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(8)]

        [FieldAlign(AlignMode.Right, '0')]
        public string DataEfetivaPagamento;

        /// <summary>
        /// Valor Efetivo Do Pagamento ARRESTO OU PENHORA
        /// De 160 até 174
        /// Tipo = numerico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorEfetivoPagamento;

        /// <summary>
        /// Outras informações Do Beneficiário TRIBUTOS
        /// De 175 até 214
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(40)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string OutrasInformacoes;

        /// <summary>
        /// Uso Exclusivo FEBRABAN/CNAB
        /// De 215 até 226
        /// Tipo = Alfanumerico
        /// </summary>
        [FieldFixedLength(12)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;

        /// <summary>
        /// Aviso ao Favorecido
        /// 0 – Preenchido com Zeros
        /// 1 – Aviso ao Favorecido por Correspondência
        /// De 227 até 227
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]

        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoFavorecido;

        /// <summary>
        /// Códigos Ocorrências para Retorno
        /// De 228 até 237
        /// Tipo = Alfanumerico
        /// </summary>
        [FieldFixedLength(10)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciaRetorno;

        /// <summary>
        /// Moeda
        /// De 238 até 240
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(3)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeMoeda = "GALTAVEX";

    }
}

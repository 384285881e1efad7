using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote4
{
    /// <summary>
    /// Descrição    = Detalhe – Segmento N (DARF NORMAL)
    /// Tipo         = Detalhe
    /// Tamanho      = 240
    /// </summary>
    [FixedLengthRecord]
    public class Caixa240SegmentoN2Darf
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
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Código do Segmento do Reg. Detalhe
        /// De 014 até 014
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]

        [CampoObrigatorio]
        public string Segmento = "N";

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

        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]

        public string CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// Nº do Doc. Atribuído pela Empresa
        /// De 018 até 037
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(20)]

        public string NumeroDocAtribuidoPelaEmpresa;

        /// <summary>
        /// Nº do Doc. Atribuído pelo Banco
        /// De 038 até 057
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(20)]

        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Nome do Contribuinte
        /// De 058 até 087
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(30)]

        public string Contribuinte;

        /// <summary>
        /// Data do Pagamento
        /// De 088 até 095
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Valor do Pagamento
        /// De 096 até 110
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Código da Receita do Tributo
        /// De 111 até 116
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(6)]

        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// Tipo de Identificação do Contribuinte
        /// De 117 até 118
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(2)]

        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Identificação do Contribuinte
        /// De 119 até 132
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(14)]

        [FieldAlign(AlignMode.Right, '0')]

        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Tributo
        /// De 133 até 134
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(2)]

        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]

        public string Tributo;

        /// <summary>
        /// Período de Apuração (Competência)
        /// De 135 até 142
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoDeApuracao;

        /// <summary>
        /// Número de Referência (Comp. DDMMYYYY)
        /// De 143 até 159
        /// Tipo = alfa
        /// </summary>
        [FieldFixedLength(17)]

        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        /// <summary>
        /// Valor Principal
        /// De 160 até 174
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        /// <summary>
        /// Valor da Multa
        /// De 175 até 189
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;

        /// <summary>
        /// Valor dos Juros + Encargos
        /// De 190 até 204
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        /// <summary>
        /// Data de vencimento DARF
        /// De 205 até 212
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Uso Exclusivo FEBRABAN/CNAB
        /// De 213 até 230
        /// Tipo = alfa
        /// </summary>
        [FieldFixedLength(18)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Códigos de Ocorrências para Retorno
        /// De 231 até 240
        /// Tipo = alfa
        /// </summary>
        [FieldFixedLength(10)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote2
{
    /// <summary>
    /// Descrição    = Registro Detalhe – Segmento J
    /// Tipo         = Detalhe
    /// Tamanho      = 240
    /// </summary>
    [FixedLengthRecord]
    public class Caixa240SegmentoJ
    {
        /// <summary>
        /// Código do Banco na Compensação
        /// De 001 até 003
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(3)]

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

        public string TipoDeRegistro = "3";

        /// <summary>
        /// Nº Sequencial do Registro no Lote
        /// De 009 até 013
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(5)]

        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        /// Código do Segmento do Reg. Detalhe
        /// De 014 até 014
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]

        public string Segmento = "J";

        /// <summary>
        /// Tipo de Movimento
        /// De 015 até 015
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]

        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Código da Instrução para Movimento
        /// De 016 até 017
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(2)]

        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// Código de Barras
        /// De 018 até 061
        /// Tipo = Alfanumérico
        /// </summary>
        [FieldFixedLength(44)]

        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        /// <summary>
        /// Nome do Cedente
        /// De 062 até 091
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(30)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCedente;

        /// <summary>
        /// Data de Vencimento
        /// De 092 até 099
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Valor Nominal do Título
        /// De 100 até 114
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        /// <summary>
        /// Valor do Desconto + Abatimento
        /// De 115 até 129
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontoMaisAbatimento;

        /// <summary>
        /// Valor da Multa + Juros
        /// De 130 até 144
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMultaMaisJuros;

        /// <summary>
        /// Data De Pagamento
        /// De 145 até 152
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Valor Do Pagamento
        /// De 153 até 167
        /// Tipo = númerico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Quantidade de Moedas
        /// De 168 até 182
        /// Tipo = num
        /// </summary>
        [FieldFixedLength(15)]

        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Nº Docto Da Empresa
        /// De 183 até 188
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(6)]

        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoCliente;

        /// <summary>
        /// Brancos
        /// De 189 até 202
        /// Tipo = alfanumerico
        /// </summary>
        [FieldFixedLength(14)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Nº Doc. Banco
        /// De 203 até 211
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(9)]

        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoBanco;

        /// <summary>
        /// Brancos
        /// De 212 até 222
        /// Tipo = alfanumerico
        /// </summary>
        [FieldFixedLength(11)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Cod. Moeda
        /// De 223 até 224
        /// Tipo = Alfanumérico.
        /// </summary>
        [FieldFixedLength(2)]

        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda;

        /// <summary>
        /// Brancos
        /// De 225 até 230
        /// Tipo = alfanumerico
        /// </summary>
        [FieldFixedLength(6)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Códigos das Ocorrências para Retorno
        /// De 231 até 240
        /// Tipo = alfa
        /// </summary>
        [FieldFixedLength(10)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}

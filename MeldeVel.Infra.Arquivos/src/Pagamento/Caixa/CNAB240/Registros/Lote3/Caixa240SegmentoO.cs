using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Descrição    = Detalhe – Segmento O - CONCESSIONÁRIAS
    /// Tipo         = Detalhe
    /// Tamanho      = 240
    /// </summary>
    [FixedLengthRecord]
    public class Caixa240SegmentoO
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
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        /// Código do Segmento do Reg. Detalhe
        /// De 014 até 014
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]

        [CampoObrigatorio]
        public string Segmento = "O";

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
        public string CodigoDaInstrucaoDeMovimento;

        /// <summary>
        /// Código de Barras
        /// De 018 até 061
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(44)]

        public string CodigoDeBarras;

        /// <summary>
        /// Nome da Concessionária
        /// De 062 até 091
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(30)]

        public string NomeDaConcessionariaOuOrgaoPublico;

        /// <summary>
        /// Data do Vencimento
        /// De 092 até 099
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        /// Data De Pagamento
        /// De 100 até 107
        /// Tipo = data
        /// </summary>
        [FieldFixedLength(8)]

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Valor Do Pagamento
        /// De 108 até 122
        /// Tipo = númerico
        /// </summary>
        [FieldFixedLength(15)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Nº Docto Da Empresa
        /// De 123 até 142
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(20)]

        public string NumeroDoDocumentoEmpresa;

        /// <summary>
        /// Nº Documento Banco
        /// De 143 até 162
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(20)]

        public string NumeroDoDocumentoBanco;

        /// <summary>
        /// Brancos
        /// De 163 até 230
        /// Tipo = num/AN
        /// </summary>
        [FieldFixedLength(68)]

        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Ocorrências Para Retorno
        /// De 231 até 240
        /// Tipo = alfa
        /// </summary>
        [FieldFixedLength(10)]

        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}

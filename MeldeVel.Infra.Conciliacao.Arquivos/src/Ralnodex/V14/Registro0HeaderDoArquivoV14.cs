using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14
{
    /// <summary>
    /// Lines may be shorter than 250 characters; the last field is optional, so a line ending at
    /// the version still parses.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Registro0HeaderDoArquivoV14
    {
        /// <summary>
        /// Identificador do Registro
        /// Pos:1-1 Tam:1 Numérico Num “0”
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Número de identificação do Estabelecimento Comercial. No caso de Raiz de CNPJ usar sempre a palavra “Raiz”. Caso a raiz tenha mais de 5 posições, serão apenas enviadas as 5 primeiras.
        /// Pos: 2-11 Tam: 10 Alf. Num. CNPJ, CPF.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        /// <summary>
        /// Data do processamento do arquivo no formato AAAAMMDD. Obrigatória.
        /// Pos: 12-19 Tam: 8 Alf. Num. AAAAMMDD.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoProcessamento;

        /// <summary>
        /// Data inicial dos registros de vendas contidos no arquivo no formato AAAAMMDD.
        /// Pos: 20-27 Tam: 8 Alf. Num. AAAAMMDD.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        /// <summary>
        /// Data final dos registros de venda contidos no arquivo no formato AAAAMMDD.
        /// Pos: 28-35 Tam: 8 Alf. Num. AAAAMMDD.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        /// <summary>
        /// Número sequencial de arquivos gerados com este layout.
        /// Pos: 36-42 Tam: 7 Alf. Num. “0000001” a “9999999” ou “WEBXXXXXXX”.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaDoArquivo;

        /// <summary>
        /// Nome curto da Operadora que emitiu o arquivo
        /// Pos: 43-47 Tam: 5 Alf. Num.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;

        /// <summary>
        /// Desconsiderar do processamento. Ignorado na conciliação.
        /// Pos: 48-49 Tam: 2 Alf. numérico “03” = conciliação.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDeExtrato;

        /// <summary>
        /// Desconsiderar do processamento. Ignorado na conciliação.
        /// Pos: 50-50 Tam: 1 Alf. “N” = CP não Cifrada.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Transmissao;

        /// <summary>
        /// Usado para arquivo por meio físico somente.
        /// Pos: 51-70 Tam: 20 Alf. Caixa Postal da Empresa.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CaixaPostal;

        /// <summary>
        /// Versão do Layout
        /// Pos: 71 – 73 Tam: 3
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Uso interno Ralnodex
        /// Pos: 74-250 Tam: 177 Alf.
        /// </summary>
        [FieldFixedLength(177), FieldAlign(AlignMode.Left, ' '), FieldOptional]
        public string UsoRalnodex;
    }
}

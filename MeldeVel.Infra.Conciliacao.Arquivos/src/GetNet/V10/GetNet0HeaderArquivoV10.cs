/*
 * Maps the 400-character header line of a V10 GetNet file onto fields that FileHelpers reads left
 * to right in declaration order, so moving a field shifts every column after it. The named fields
 * take 116 characters and the trailing free-use field takes the other 284.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do arquivo 400 bytes
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet0HeaderArquivoV10
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                                   //Tamanho sempre 0

        /// <summary>
        /// Parsed with the ddMMyyyy pattern, so any text that does not fit it fails the whole
        /// record.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoArquivo;  //Formato DDMMAAAA.    

        /// <summary>
        /// Kept as raw text rather than converted, left-padded with zeros.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo; //Formato HHMMSS

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoProcessamento; //Formato DDMMAAAA

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string ArquivoEVersao;
        //Nº Versão do arquivo

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial; //PV GetNet que está enviando as vendas

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjAdquirente;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaAdquirente;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRemessa; //Sequencial gerado pela adquirente

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoAdquirente;
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string VersaoDoLayout;
        /// <summary>
        /// Optional together with the variable-length mode, so a line ending at column 116 still
        /// parses without this field.
        /// </summary>
        [FieldFixedLength(284)]
        [FieldAlign(AlignMode.Left)]
        [FieldOptional] //Informação adicional que a adquirente queira adicionar.
        public string UsoGetNet;
    }
}

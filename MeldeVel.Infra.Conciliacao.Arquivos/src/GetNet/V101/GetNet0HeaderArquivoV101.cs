/*
 * Maps the file's header line onto typed fields through FileHelpers attributes, where attribute
 * order gives column order. The widths add up to 400 (1+8+6+8+8+15+14+20+9+2+25+284), and
 * AllowVariableLength lets a line differ from that width.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]

    public class GetNet0HeaderArquivoV101
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Parsed with the exact pattern ddMMyyyy, so eight digits in day, month, year order become
        /// a DateTime, and anything else makes FileHelpers fail on the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoArquivo;

        /// <summary>
        /// Kept as text rather than parsed, unlike the two date fields around it.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoProcessamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ArquivoEVersao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjAdquirente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaAdquirente;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAdquirente;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Optional, so a line that stops after VersaoDoLayout at column 116 still reads, just
        /// without this field.
        /// </summary>
        [FieldFixedLength(284)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;
    }
}

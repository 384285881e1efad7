/*
 * Describes the A0 file header line for FileHelpers as eleven fixed-width fields totalling 600
 * characters. AllowVariableLength lets a line differ from that length. The selector's offsets
 * match this layout: the version starts at column 2 and NomeOperadora spans columns 28–57.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class WynkPayA0HeaderArquivoV0020
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Parsed as yyyyMMdd; this date becomes the file's date and the summary and processing
        /// date of sales and cancellations.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        [FieldFixedLength(6)] public string HoraDeGeracaoDoArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadora;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRemetente;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'N')]
        public string TipoDeProcessamento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(523), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}

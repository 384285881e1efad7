/*
 * Maps the A0 header line of a LinxPay V4.02 file for FileHelpers, which reads the fields in
 * declaration order as consecutive fixed-width slices totalling 78 characters. Only DataDoArquivo
 * is converted, from yyyyMMdd to DateTime; every other field stays a string with its own padding
 * rule.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    [FixedLengthRecord()]
    public class LinxPayA0HeaderArquivoV402
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// A value that does not parse as yyyyMMdd makes reading the header fail instead of
        /// producing a default date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        /// <summary>
        /// The generation time is kept as the raw six characters and is not merged into
        /// DataDoArquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDeGeracaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoMovimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRemetente;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDestinatario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeProcessamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}

/*
 * Maps one 80-character header line onto fields through FileHelpers attributes. Each field takes
 * its start column from its declaration order and its width from FieldFixedLength, so reordering
 * or resizing a field shifts every field after it.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    /// <summary>
    /// AllowVariableLength lets lines that are shorter or longer than 80 characters be read without
    /// the engine failing on length.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoA0HeaderArquivoV1
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string VersaoDoLayout;

        /// <summary>
        /// Occupies columns 8 to 15 and is parsed with the yyyyMMdd pattern.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        [FieldFixedLength(6)]
        public string HoraDeGeracaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeOperadora;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string TipoDeProcessamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;
    }
}

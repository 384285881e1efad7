/*
 * Maps the file trailer record (record type "9") for FileHelpers, with fields in declaration order
 * over 240 columns, carrying the file's lot and record counts. Unlike the lot-level records,
 * CodigoDoLote here is a string padded on the left with '9', so a value of "1" is written as
 * "9991".
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoOriginal240TrailerDoArquivo
    {
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "212";

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Filler in columns 9-17, between the record type and the lot count.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        /// <summary>
        /// Columns 30-35, zero-padded on the left: "12" becomes "000012".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        /// <summary>
        /// Trailing filler, columns 36-240.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }

}

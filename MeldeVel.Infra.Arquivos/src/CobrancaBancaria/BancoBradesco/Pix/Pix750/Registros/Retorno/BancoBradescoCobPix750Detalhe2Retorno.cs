/*
 * Maps the return file's type "2" line. It has the same name/value pairs and counters as the
 * outgoing type "2" record but no CodigoErro column.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Detalhe2Retorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string Nome;

        [FieldFixedLength(200), FieldAlign(AlignMode.Left, ' ')]
        public string Valor;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string Nome2;

        [FieldFixedLength(200), FieldAlign(AlignMode.Left, ' ')]
        public string Valor2;

        /// <summary>
        /// At 202 characters, this filler spans the outgoing record's 30-character CodigoErro plus
        /// its 172-character filler. That keeps the pairs and counters of both classes at the same
        /// positions.
        /// </summary>
        [FieldFixedLength(202), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Sits at 745-750, after SequencialArquivo at 739-744.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivoDetalhe;

    }
}

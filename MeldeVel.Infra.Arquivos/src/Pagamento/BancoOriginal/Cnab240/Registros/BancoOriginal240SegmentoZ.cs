/*
 * Maps the Z segment of a CNAB 240 detail record for FileHelpers, with fields laid out in
 * declaration order over 240 columns. It shares record type "3" with the other detail segments and
 * is told apart by the "Z" in column 14. The caller must set the lot number and the sequential
 * record number.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoOriginal240SegmentoZ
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
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";



        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "Z";

        /// <summary>
        /// Columns 15-78. There is no FieldAlign, so the library's default alignment applies.
        /// </summary>
        [FieldFixedLength(64)]
        public string AutenticacaoEletronicaDoPagamento;

        /// <summary>
        /// Columns 79-103, also with default alignment.
        /// </summary>
        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        /// <summary>
        /// Final field, columns 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }

}

/*
 * Defines segment Z as a 240-character FileHelpers fixed-length record with 14 control columns and
 * a 64-character authentication text. It continues with 25 characters of bank control, 127 blank
 * filler columns and 10 occurrence-code columns. Bank code, record type and segment letter are
 * preset. Batch and sequence numbers are zero-padded by their alignment.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class CitiBankPag240SegmentoZ
    {
        #region Força Bruta
        #region Segmento Z
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "745";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "Z";
        /// <summary>
        /// Held as text, left-aligned and space-padded to 64 characters at columns 15 to 78.
        /// </summary>
        [FieldFixedLength(64), FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoLegislacao;
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string ControleBancario;
        /// <summary>
        /// Filler spanning columns 104 to 230, written as spaces when left unset.
        /// </summary>
        [FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string CodigosOcorrencias;
        #endregion
        #endregion
    }
}

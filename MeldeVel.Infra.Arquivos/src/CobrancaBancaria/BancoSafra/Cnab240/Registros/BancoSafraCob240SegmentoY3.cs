/*
 * Maps a 240-column segment Y detail line holding an e-mail, a two-digit area code and a phone
 * number in columns 20 to 80, followed by 160 columns of filler. It shares its first 19 columns
 * with BancoSafraCob240SegmentoY1.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Segmento - Detalhe Y - Controle 003 - Opcional
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSafraCob240SegmentoY3
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        /// <summary>
        /// Left-aligned with space padding, so a short address is filled with trailing spaces up to
        /// 50 columns.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        /// <summary>
        /// Columns 70 to 71; an area code of 11 fills both columns, and 5 would be written as 05.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DddCelular;

        /// <summary>
        /// Columns 72 to 80, left-aligned with spaces rather than zeros, so an eight-digit number
        /// gets one trailing space.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCelular;

        /// <summary>
        /// Columns 81 to 240, the filler that completes the line.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

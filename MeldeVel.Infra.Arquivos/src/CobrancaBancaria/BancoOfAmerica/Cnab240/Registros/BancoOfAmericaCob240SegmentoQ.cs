/*
 * Maps the segment Q detail line of a CNAB 240 remittance, which holds the payer's registration,
 * name and address, to a 240-column fixed-width record that FileHelpers reads and writes. Fields
 * are laid out in declaration order, so moving or resizing one shifts every later column; the
 * widths here add up to exactly 240. Numeric fields are right-aligned and zero-padded, and text
 * fields are left-aligned and blank-padded.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    /// ----------------------------------------------
    /// REGISTRO DETALHE - SEGMENTO Q - TIPO 3
    /// Este registro identifica informações do Pagador. Obrigatório.
    /// ----------------------------------------------
#nullable disable
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoQ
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

        /// <summary>
        /// Columns 009 to 013 hold the record's sequence within its batch, zero-padded, so 2 is
        /// written as 00002.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Column 014 has no alignment attribute, so the value must stay the single letter Q.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Q";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        /// <summary>
        /// Columns 129 to 133 hold the first five postal code digits and columns 134 to 136 the
        /// three-digit suffix, so a full code must be split between this field and the next.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SufixoCepSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        /// <summary>
        /// Columns 154 to 240 are 87 blanks closing the record.
        /// </summary>
        [FieldFixedLength(87)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
#nullable enable
}

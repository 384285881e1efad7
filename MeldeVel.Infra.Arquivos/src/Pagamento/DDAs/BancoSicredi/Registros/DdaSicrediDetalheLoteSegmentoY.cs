/*
 * Maps segment Y of a detail record for FileHelpers. It carries the payer's registration, name and
 * address after the 17-column prefix shared with segments G and H, with Y in column 14.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    /// <summary>
    /// Segment Y, with the payer's name and address. The widths add up to 17 + 223 = 240
    /// characters, and changing one without adjusting Brancos2 breaks that total.
    /// </summary>
    [FixedLengthRecord]
    public class DdaSicrediDetalheLoteSegmentoY
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoLote;

        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoRegistroNoLote;

        [FieldFixedLength(01)]
        public String CodigoDoSegmento = "Y";

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos1;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDeMovimento;

        /// <summary>
        /// Columns 18 to 33: a one-digit registration type, then a 15-character number that is
        /// left-padded with zeros when written.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoInscricaoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroInscricaoSacado;

        /// <summary>
        /// Right-aligned with space padding on write, so a shorter name is preceded by blanks
        /// rather than followed by them.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String NomeSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String EnderecoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String BairroSacado;

        /// <summary>
        /// The postcode is split into 5 and 3 characters, in columns 129 to 133 and 134 to 136,
        /// both padded with spaces.
        /// </summary>
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String CepSacado;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String SufixoCepSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String CidadeSacado;

        /// <summary>
        /// Columns 152 and 153; Brancos2 then fills 154 to 240.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String UfSacado;

        [FieldFixedLength(087)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos2;
    }
}

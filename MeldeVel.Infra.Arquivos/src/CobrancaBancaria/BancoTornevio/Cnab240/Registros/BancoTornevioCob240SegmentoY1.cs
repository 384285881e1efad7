/*
 * Maps the segment Y line whose fields describe a sacador: its inscription, name and address, in
 * 240 fixed columns that FileHelpers reads and writes in declaration order. The common fields take
 * columns 1 to 19, the sacador fields take 20 to 155, and 85 blank columns close the line.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoY1
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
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

        /// <summary>
        /// The segment Y classes here share the same 19 leading columns, ending with this field;
        /// only what follows it differs.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        /// <summary>
        /// Text fields are left-aligned and space-padded, so a 10-character name is written
        /// followed by 30 spaces.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacador;

        /// <summary>
        /// CEP is a string, so leading zeros are kept; a shorter value is zero-padded on the left.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

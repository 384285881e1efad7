/*
 * Describes a 240-column segment Y line that carries the sacador's registration, name and address,
 * read and written by FileHelpers in declaration order. CodigoRegistroOpcional has no default
 * here, so a writer has to set it; an empty value is written as "00".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// The widths sum to 240: CodigoRegistroOpcional sits at 18-19, NumeroInscricaoSacador at
    /// 21-35, NomeDoSacador at 36-75, EnderecoDoSacador at 76-115, CepSacador at 131-138 and
    /// UfSacador at 154-155. CepSacador is right-aligned with zeros, so "1234567" becomes
    /// "01234567". Text fields are padded with spaces on the right.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240SegmentoY
    {
        //Y03
        //Y53
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Y03
        //Y53
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //Y03
        //Y53
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //Y03
        //Y53
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// The "Y" default fills column 14. This class and BancoIndustrialCob240SegmentoY52 share
        /// that letter and differ from column 20 onward.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        //Y03
        //Y53
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Y03
        //Y53
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        //Y03
        //Y53
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        //Y03
        //Y53
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacador;

        //Y03
        //Y53
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacador;

        //Y03
        //Y53
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        //Y03
        //Y53
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacador;

        //Y03
        //Y53
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacador;

        //Y03
        //Y53
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        //Y03
        //Y53
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        //Y03
        //Y53
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        //Y03
        //Y53
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

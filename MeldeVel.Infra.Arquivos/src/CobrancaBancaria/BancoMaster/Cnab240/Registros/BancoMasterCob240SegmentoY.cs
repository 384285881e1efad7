/*
 * Maps one 240-character segment Y detail line for FileHelpers in declaration order. The line
 * carries the drawer's registration type and number, name, address, district, postal code, city
 * and state. CodigoRegistroOpcional defaults to "01". Only text padding applies here, because the
 * class declares no converters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoY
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
        public string AcaoRemessa;

        /// <summary>
        /// The default "01" sets this optional-record variant apart from
        /// BancoMasterCob240SegmentoY04Retorno, which defaults to "03".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "01";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacador;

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
        /// CepSacador is right-aligned with zero fill, so "1234567" is written as "01234567".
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

        /// <summary>
        /// Fields up to UfSacador add up to 155 characters, and these 85 blanks bring the line to
        /// 240.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

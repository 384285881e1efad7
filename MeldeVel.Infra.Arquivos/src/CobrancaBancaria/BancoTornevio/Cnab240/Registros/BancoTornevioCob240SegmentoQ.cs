/*
 * Defines the column layout of one segment Q line, which holds a name, address and inscription
 * number for each of two parties. The 21 fields are read and written in declaration order and add
 * up to 240 columns. Number-like fields are padded with zeros on the left, and text fields are
 * filled with trailing spaces. A new instance starts with TipoDeRegistro "3" and Segmento "Q".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoQ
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
        public string Segmento = "Q";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        /// <summary>
        /// InscricaoSacado and InscricaoSacador are padded with zeros to 15 columns. An 11-digit
        /// value gains four leading zeros, and a 14-digit value gains one.
        /// </summary>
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
        /// CepSacado is right-aligned with zeros, so a postal code held as "1234567" gets its
        /// leading zero back and is written as "01234567".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;
        /// <summary>
        /// NomeDoSacador occupies columns 170–209, directly after the 15-column InscricaoSacador at
        /// 155–169.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumBcoCorrepondent;
        /// <summary>
        /// Brancos2 fills columns 233–240 with spaces when left empty. It carries no data but keeps
        /// the line at 240 columns.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

/*
 * Describes segment Q, the 240-character detail line holding the Sacado's identification, name,
 * address, CEP, city and UF. It also holds the Sacador's identification and name and a
 * correspondent bank reference. FileHelpers lays the fields out in declaration order, with record
 * type 3 and segment letter Q preset. The first seven fields match segment P's in name and width,
 * so both lines share the bank, batch, sequence and movement columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    /// <summary>
    /// Widths add up to 240 under ExactLength; the free-text fields are fixed at 40, 15 or 2
    /// characters and are space-padded on the right.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoQIxmevik
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;
        [FieldFixedLength(1)]
        public string Segmento = "Q";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;
        /// <summary>
        /// Eight zero-padded characters with no separator, e.g. 1234567 becomes 01234567.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumBcoCorrepondent;
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

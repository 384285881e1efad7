/*
 * Describes segment Q of a CNAB 240 collection batch as a 240-character FileHelpers fixed-length
 * record with TipoDeRegistro "3" and Segmento "Q". It carries the Sacado and Sacador registration
 * type, number and name, the Sacado address fields, and correspondent bank data. Its first 17
 * columns match segment P, so SequencialRegistroLote and AcaoRemessa use the same slots, and the
 * segment letter at column 14 separates the two.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    /// <summary>
    /// Both registration numbers are 15 characters wide and right-aligned with zeros, so an
    /// 11-digit value is written with four leading zeros, and CepSacado likewise pads to eight
    /// digits. CodigoBancoCorrespondente is left-aligned with '0', so "1" is written as "100"
    /// rather than "001". NossoNumeroBancoCorrespondente pads with leading spaces. Names, address,
    /// district, city and UF are space-padded on the right. ExactLength requires the widths to
    /// total 240.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoDoBrasilCob240SegmentoQ
    {
        // 001 - 003
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004 - 007
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 - 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // 009 - 013
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // 014 - 014
        [FieldFixedLength(1)]
        public string Segmento = "Q";

        // 015 - 015
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 016 - 017
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        // 018 - 018
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;


        // 019 - 033
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        // 034 - 073
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        // 074 - 113
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;

        // 114 - 128
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        // 129 - 136
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        // 137 - 151
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        // 152 - 153
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        // 154 - 154
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        // 155 - 169
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        // 170 - 209
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        // 210 - 212
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoBancoCorrespondente;

        // 213 - 232
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumeroBancoCorrespondente;

        // 233 - 240
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}

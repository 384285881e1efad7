/*
 * Maps the first line of the 750-character Pix remittance file for FileHelpers: record type "0",
 * company, account and Pix key data, and the generation date. The widths
 * 1+1+7+2+15+8+14+4+20+4+77+8+583+6 add up to 750. Any change to a field width needs the opposite
 * change in Brancos3 to keep the line aligned with the detail and trailer.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros
{
    [FixedLengthRecord]
    public class BancoItauCobPix750Header
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IspbRecebedor;

        /// <summary>
        /// Unlike EmpresaInscricao in the detail, the company number here is zero-filled from the
        /// left and has no inscription-type field before it.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeConta;

        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        /// <summary>
        /// Written and read as ddMMyyyy at columns 154–161; text not matching that pattern fails
        /// the read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(583)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

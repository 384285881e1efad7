/*
 * Maps the first line of the 750-character Pix return file for FileHelpers. It follows the
 * remittance header but inserts a two-character TipoInscricaoEmpresa before InscricaoEmpresa and a
 * five-character SequenciaRetorno after DataGeracao. Brancos3 shrinks from 583 to 576 to absorb
 * those seven characters, so the sequence still lands at columns 745–750.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoItauCobPix750HeaderRetorno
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
        /// From here on, fields start two columns further right than in the remittance header:
        /// InscricaoEmpresa is at columns 37–50 instead of 35–48.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;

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
        /// DataGeracao at columns 156–163 is parsed as ddMMyyyy; a value that does not match the
        /// pattern fails the read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// SequenciaRetorno is text, so it is kept exactly as read and is zero-filled to five
        /// characters only on write.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRetorno;

        [FieldFixedLength(576)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

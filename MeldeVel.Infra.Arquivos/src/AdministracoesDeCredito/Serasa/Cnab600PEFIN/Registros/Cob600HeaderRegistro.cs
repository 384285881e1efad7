/*
 * Header and trailer lines of the Serasa PEFIN CNAB600 file, each 600 characters wide and written
 * by FileHelpers in field declaration order. Both end with the 7-digit SequencialDoArquivo slot
 * that the detail records also end with.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN.Registros
{
    [FileHelpers.FixedLengthRecord]
    public class SerasaCob600HeaderPefin
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndentificacaoHeader="0";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoArquivo = "SERASA-CONVEM04";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeEnvioDeArquivo="I";

        /// <summary>
        /// Nine digits zero-filled on the left, so a shorter value such as 1234567 becomes
        /// 001234567.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjEmpresa;

        /// <summary>
        /// The Date converter writes this as yyyyMMdd, which fills its 8 positions exactly.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaGeracao;

        /// <summary>
        /// Right-aligned with zero fill, so a short number gets leading zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string  TelefoneInstituicao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RamalTelefone;

        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoContato;

        /// <summary>
        /// An int padded with zeros to six digits, so remittance 42 is written as 000042.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDaRemessa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DiferencialDeRemessa;

        [FieldFixedLength(463)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDoArquivo;
    }


    [FileHelpers.FixedLengthRecord]
    public class SerasaCob600TrailerPefin
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";
        [FieldFixedLength(592)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDoArquivo;

    }

}

/*
 * Maps the header line of a GetNet V8 file onto fields with FileHelpers. Each field takes the
 * fixed number of characters its attribute gives, in declaration order, for 400 characters in all.
 * The two dates are parsed as eight-digit "ddMMyyyy" text into DateTime, and the other fields stay
 * as padded text.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    /// <summary>
    /// AllowVariableLength accepts a header line shorter or longer than 400 characters, and
    /// FieldOptional on UsoGetNet lets that trailing 284-character field be absent.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet0HeaderArquivoV8
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoArquivo;
        /// <summary>
        /// The time stays as six zero-padded characters and is not merged into DataDoArquivo.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoProcessamento;
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string ArquivoEVersao;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CnpjAdquirente;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaAdquirente;
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRemessa;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAdquirente;
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;
        [FieldFixedLength(284), FieldAlign(AlignMode.Left, ' '), FieldOptional()]
        public string UsoGetNet;
    }
}

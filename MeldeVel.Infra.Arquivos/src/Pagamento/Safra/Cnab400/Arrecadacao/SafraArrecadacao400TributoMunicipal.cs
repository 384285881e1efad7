/*
 * Describes one 400-character fixed-width record of a Safra collection file for municipal taxes,
 * which FileHelpers reads or writes field by field in declaration order. Each field's
 * FieldFixedLength gives its width, and the widths add up to exactly 400. Numeric fields are
 * right-aligned and zero-filled, while names and text are left-aligned and space-filled.
 * CodigoDeRegistro and TipoDeEntrada have default letters, so a new instance already carries them.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Arrecadacao
{
    [FixedLengthRecord]
    public class SafraArrecadacao400TributoMunicipal
    {
        public SafraArrecadacao400TributoMunicipal()
        {
        }

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string CodigoDeRegistro = "1";

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeOperacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeControleSafra;

        /// <summary>
        /// This date stays a plain string, unlike DataDePagamento, so its eight characters are
        /// neither parsed nor checked as a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovaDataDePagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCliente;

        /// <summary>
        /// Read and written as eight digits: four for the year, then two each for the month and the
        /// day.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDePagamento;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeEntrada = "L";

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOuRazaoSocialDoContribuinte;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int DddTelefone;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroTelefone;

        [FieldFixedLength(48)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        /// <summary>
        /// Filler that takes up the width before the occurrence message.
        /// </summary>
        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo;

        /// <summary>
        /// Kept as a string of up to six characters, zero-filled on the left, unlike the numeric
        /// NumeroSequencialDoArquivo above it.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoArquivo;
    }
}

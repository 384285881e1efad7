/*
 * Lays out a 400-character line marked "0". It carries Operacao, the remessa and service literals,
 * Convenio, the company and bank names, a ddMMyy generation date and NumeroDaRemessa, followed by
 * 277 spaces, a two-character system tag and the six-digit sequence.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoBmpCob400Header
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// An int in a single column, so only values 0–9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// Twenty characters in columns 27–46, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Columns 95–100, written as two digits each for day, month and year.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Defaults to "MX" in columns 393–394 unless the caller sets another value.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

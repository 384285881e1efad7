/*
 * Maps the 400-column header line of type 0, which FileHelpers reads or writes in declaration
 * order, with ExactLength rejecting any line that is not 400 columns long. Besides account and
 * company identification it carries the generation date, which, with Operacao, is the only field
 * here parsed into a non-string value.
 */
using FileHelpers;

using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob400HeaderLsInt
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// An int held in a single column, so only values 0 to 9 fit the layout.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaConta;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCadastro;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// The ddMMyy pattern writes day, month and a two-digit year as exactly six digits,
        /// matching the field width; a line whose six columns do not parse in that pattern fails to
        /// read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao; //converter é fundamental!

        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Identificador;

        [FieldFixedLength(245)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

    }
}

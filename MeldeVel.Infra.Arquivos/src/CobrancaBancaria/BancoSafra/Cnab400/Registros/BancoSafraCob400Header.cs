/*
 * Holds the header line that opens the 400-column file. It carries the file and service
 * identifiers with their literals, the beneficiary's agency and account, the company and bank
 * names, and the generation date. Unlike the type-1, type-6 and type-9 records, TipoRegistro has
 * no default, so the caller sets every identifying field.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoSafraCob400Header
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoArquivo;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralArquivo;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoSerivo;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Agency takes columns 27–31 and account takes 32–40, both zero-padded on the left, so
        /// "123" is written as "00123". These are not the same columns as the detail line's 18–22
        /// and 23–31.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 95–100; day, month and two-digit year give six characters, which fill the width.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Columns 101–391 are blanks, which put the sequence fields at 392–400.
        /// </summary>
        [FieldFixedLength(291), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
